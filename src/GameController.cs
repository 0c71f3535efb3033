/*
 * Runs the in-level flow: Start resets the shared stop flag, the score and the game speed and
 * hides the Complete and Pause buttons, then UI buttons call into this class to pause, resume,
 * retry, go home or move to a later level. Pausing shares the static stopallwork flag with
 * GroundCollide, which sets it when the player hits the ground, so PauseDbox does nothing after
 * that. Each next-level method reads a PlayerPrefs key at click time and loads its scene only when
 * that key holds 1. Down plays or mutes the click sound according to
 * MainMenuController1.soundclick.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour {
    public AudioSource audio;
    public Button Failed;
    public Button Complete;
    public Button Pause;
    /// <summary>
    /// Static, so every script in the running game sees one value and it survives scene loads;
    /// Start sets it back to false for each level, and while it is true PauseDbox will not pause.
    /// </summary>
    public static bool stopallwork;
    /// <summary>
    /// Cached unlock flags, one per PlayerPrefs key; each next method re-reads its key on click and
    /// overwrites its field, so the values loaded in Start are not the ones those methods test.
    /// </summary>
    private int completeGame;
    private int completeGame3;
    private int completeGame4;
    private int completeGame5;
    private int completeGame6;
    private int completeGame7;
    private int completeGame8;
    private int completeGame9;
    private int completeGame10;
    private int completeGame11;
    private int completeGame12;
    private int completeGame13;
    private int completeGame14;
    private int completeGame15;
    private int completeGame16;
    private int completeGame17;
    private int completeGame18;
    private int completeGame19;
    private int completeGame20;
    private int completeGame21;
    private int completeGame22;
    private int completeGame23;
    private int completeGame24;
    public bool check;
    private void Awake () {
        
    }
	// Use this for initialization
	void Start () {
        // Replaces any AudioSource assigned in the Inspector with the one on this GameObject, so
        // Down needs that component here.
        audio = GetComponent<AudioSource>();
        stopallwork = false;
        // Play runs at double speed; Home, Resume and GroundCollide.Start all use the same value
        // 2, so returning from a pause restores this speed.
        Time.timeScale = 2;
        // Resets the shared score, so a reloaded or next level starts at zero.
        ScoreDisplay.score = 0;
        // Pause is shown later by PauseDbox; nothing in this class shows Complete again.
        Complete.gameObject.SetActive(false);
        Pause.gameObject.SetActive(false);
        // PlayerPrefs.GetInt gives 0 for a missing key, so a level with no stored value reads as
        // locked.
        completeGame = PlayerPrefs.GetInt("completeGame");
        completeGame3 = PlayerPrefs.GetInt("completeGame3");
        completeGame4 = PlayerPrefs.GetInt("completeGame4");
        completeGame5 = PlayerPrefs.GetInt("completeGame5");
        completeGame6 = PlayerPrefs.GetInt("completeGame6");
        completeGame7 = PlayerPrefs.GetInt("completeGame7");
        completeGame8 = PlayerPrefs.GetInt("completeGame8");
        completeGame9 = PlayerPrefs.GetInt("completeGame9");
        completeGame10 = PlayerPrefs.GetInt("completeGame10");
        completeGame11 = PlayerPrefs.GetInt("completeGame11");
        completeGame12 = PlayerPrefs.GetInt("completeGame12");
        completeGame13 = PlayerPrefs.GetInt("completeGame13");
        completeGame14 = PlayerPrefs.GetInt("completeGame14");
        completeGame15 = PlayerPrefs.GetInt("completeGame15");
        completeGame16 = PlayerPrefs.GetInt("completeGame16");
    }

    // Update is called once per frame
    void Update () {
	}

    public void Home()
    {
        // Time.timeScale is global and survives a scene load, so a paused value of 0 would
        // otherwise still be in effect when the main menu loads.
        Time.timeScale = 2;
        Application.LoadLevel("MainMenu");
    }
    public void Resume() {
        // Clearing the flag lets a later PauseDbox call pause again.
        stopallwork = false;
        Time.timeScale = 2;
        Pause.gameObject.SetActive(false);
    }

    
    public void PauseDbox(){
        // A second press, or a press after GroundCollide has stopped the level, does not pause
        // again.
        if (!stopallwork)
        {
            stopallwork = true;
            // A timeScale of 0 halts physics steps and time-scaled movement until Resume sets it
            // back to 2.
            Time.timeScale = 0;
            Pause.gameObject.SetActive(true);
        }
    }

    public void retry()
    {
        // Reloading by build index re-runs Start, which resets the speed, the score, the stop flag
        // and the hidden buttons.
        int scene = SceneManager.GetActiveScene().buildIndex;
        SceneManager.LoadScene(scene, LoadSceneMode.Single);
        check = true;
        
    }


    public void next()
    {     
        
        completeGame = PlayerPrefs.GetInt("completeGame1");
        if (completeGame == 1)
        {
            Application.LoadLevel("Level2");
        }
        
    }

    /// <summary>
    /// The method suffix trails the level it opens: next1 reads completeGame3 and loads Level3,
    /// next2 reads completeGame4 and loads Level4. Loadads.GameOver runs on every click, before the
    /// unlock test and whatever its result.
    /// </summary>
    public void next1()
    {
        Loadads.GameOver();
        // Reading at click time picks up any value stored since Start; a value other than 1 leaves
        // the player in the current scene.
        completeGame3 = PlayerPrefs.GetInt("completeGame3");
        if (completeGame3 == 1)
        {
            Application.LoadLevel("Level3");
        }

    }
    public void next2()
    {
        Loadads.GameOver();
        completeGame4 = PlayerPrefs.GetInt("completeGame4");
        if (completeGame4 == 1)
        {
            Application.LoadLevel("Level4");
        }

    }
    public void next3()
    {
        Loadads.GameOver();
        completeGame5 = PlayerPrefs.GetInt("completeGame5");
        if (completeGame5 == 1)
        {
            Application.LoadLevel("Level5");
        }

    }
    public void next4()
    {
        Loadads.GameOver();
        completeGame6 = PlayerPrefs.GetInt("completeGame6");
        if (completeGame6 == 1)
        {
            Application.LoadLevel("Level6");
        }

    }

    public void next5()
    {
        Loadads.GameOver();
        completeGame7 = PlayerPrefs.GetInt("completeGame7");
        if (completeGame7 == 1)
        {
            Application.LoadLevel("Level7");
        }

    }
    public void next6()
    {
        Loadads.GameOver();
        completeGame8 = PlayerPrefs.GetInt("completeGame88");
        if (completeGame8 == 1)
        {
            Application.LoadLevel("Level8");
        }

    }

    public void next7()
    {
        Loadads.GameOver();
        completeGame9 = PlayerPrefs.GetInt("completeGame9");
        if (completeGame9 == 1)
        {
            Application.LoadLevel("Level9");
        }

    } 


    /// <summary>
    /// The suffix matches the level from here through next15; next15a opens Level16, and from
    /// next16 on the suffix is one below the level it loads.
    /// </summary>
    public void next10()
    {
        Loadads.GameOver();
        completeGame10 = PlayerPrefs.GetInt("completeGame10");
        if (completeGame10 == 1)
        {
            Application.LoadLevel("Level10");
        }

    }

    public void next11()
    {
        Loadads.GameOver();
        completeGame11 = PlayerPrefs.GetInt("completeGame11");
        if (completeGame11 == 1)
        {
            Application.LoadLevel("Level11");
        }

    }
    public void next12()
    {
        Loadads.GameOver();
        completeGame12 = PlayerPrefs.GetInt("completeGame12");
        if (completeGame12 == 1)
        {
            Application.LoadLevel("Level12");
        }

    }
    public void next13()
    {
        Loadads.GameOver();
        completeGame13 = PlayerPrefs.GetInt("completeGame13");
        if (completeGame13 == 1)
        {
            Application.LoadLevel("Level13");
        }

    }
    public void next14()
    {
        Loadads.GameOver();
        completeGame14 = PlayerPrefs.GetInt("completeGame14");
        if (completeGame14 == 1)
        {
            Application.LoadLevel("Level14");
        }

    }

    public void next15()
    {
        Loadads.GameOver();
        completeGame15 = PlayerPrefs.GetInt("completeGame15");
        if (completeGame15 == 1)
        {
            Application.LoadLevel("Level15");
        }

    }
    public void next15a()
    {
        Loadads.GameOver();
        completeGame16 = PlayerPrefs.GetInt("completeGame16");
        if (completeGame16 == 1)
        {
            Application.LoadLevel("Level16");
        }

    }
    public void next16()
    {
        Loadads.GameOver();
        completeGame17 = PlayerPrefs.GetInt("completeGame17");
        if (completeGame17 == 1)
        {
            Application.LoadLevel("Level17");
        }

    }
    public void next17()
    {
        Loadads.GameOver();
        completeGame18 = PlayerPrefs.GetInt("completeGame18");
        if (completeGame18 == 1)
        {
            Application.LoadLevel("Level18");
        }

    }
    public void next18()
    {
        Loadads.GameOver();
        completeGame19 = PlayerPrefs.GetInt("completeGame19");
        if (completeGame19 == 1)
        {
            Application.LoadLevel("Level19");
        }

    }
    public void next19()
    {
        Loadads.GameOver();
        completeGame20 = PlayerPrefs.GetInt("completeGame20");
        if (completeGame20 == 1)
        {
            Application.LoadLevel("Level20");
        }

    }
    public void next20()
    {
        Loadads.GameOver();
        completeGame21 = PlayerPrefs.GetInt("completeGame21");
        if (completeGame21 == 1)
        {
            Application.LoadLevel("Level21");
        }

    }
    public void next21()
    {
        Loadads.GameOver();
        completeGame22 = PlayerPrefs.GetInt("completeGame22");
        if (completeGame22 == 1)
        {
            Application.LoadLevel("Level22");
        }

    }
    public void next22()
    {
        Loadads.GameOver();
        completeGame23 = PlayerPrefs.GetInt("completeGame23");
        if (completeGame23 == 1)
        {
            Application.LoadLevel("Level23");
        }

    }
    public void next23()
    {
        Loadads.GameOver();
        completeGame24 = PlayerPrefs.GetInt("completeGame24");
        if (completeGame24 == 1)
        {
            Application.LoadLevel("Level24");
        }

    }

    /// <summary>
    /// Any soundclick value other than 0 or 1 leaves the AudioSource untouched; 1 also unmutes,
    /// which undoes a mute set earlier by the 0 branch before playing.
    /// </summary>
    public void Down()
    {
        if (MainMenuController1.soundclick == 0)
        {
            audio.mute = true;
        }
        else if (MainMenuController1.soundclick == 1)
        {
            audio.mute = false;
            audio.Play();
        }

    }
    
    
}
