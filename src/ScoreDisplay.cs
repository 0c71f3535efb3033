/*
 * Shows the current score and the stored best, adding 3 to each whenever the static scorebool flag
 * is raised, and saves the best under highscore7.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreDisplay : MonoBehaviour
{
    public Text scoreText,highscoretext;
    public static int score, highscore;
    public static bool scorebool;

    // Use this for initialization
    void Start()
    {
        highscore = PlayerPrefs.GetInt("highscore7");
        highscoreshow();
        score = 0;
        scoreshow();

    }
    // Update is called once per frame
    void Update()
    {
        
        
        // The flag is cleared here, so each raise counts once; the best label is refreshed only in
        // Start.
        if (scorebool == true)
        {
            score = score+3;
            scorebool = false;
            highscore = highscore + 3;
            PlayerPrefs.SetInt("highscore7", highscore);
            scoreshow();

        }
        if (score > highscore)
        {
            highscore = score;
            PlayerPrefs.SetInt("highscore7", highscore);
        }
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
