/*
 * Shows the current score and the stored best under highscore7; each raise of the static scorebool
 * flag adds 1 to the score and 2 to the best.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score_Script : MonoBehaviour
{
    public Text scoreText, highscoretext;
    public static int score, highscore;
    CarController con;
    public static bool scorebool;
    // Use this for initialization
    void Start()
    {
        // Needs an object tagged car that has a CarController, or Start throws before the score is
        // reset.
        con = GameObject.FindWithTag("car").GetComponent<CarController>();
        // Statics survive scene loads, so the score is reset before it is shown.
        score = 0;
        scoreshow();
        highscore=PlayerPrefs.GetInt("highscore7");
        highscoreshow();
    }
    // Update is called once per frame
    void Update()
    {


        if (scorebool == true)
        {
            score = score + 1;
            scorebool = false;
            highscore = highscore + 2;
            PlayerPrefs.SetInt("highscore7", highscore);
            scoreshow();
        }
        // Keeps the best at least equal to the score, and this is the only place the best label is
        // refreshed.
        if (score > highscore)
        {
            highscore = score;
            PlayerPrefs.SetInt("highscore7", highscore);
            highscoreshow();
            
        }
    }
    public void scoreshow1()
    {
    }
    public void scoreshow()
    {
        scoreText.text = string.Empty + score;
    }
    public void highscoreshow()
    {
        highscoretext.text = string.Empty + highscore;
    }
}
