/*
 * Drives the level-select page for Level9 through Level16 using the same lock pattern. Start shows
 * the lock images on all eight slots and hides all texts, then unlocks slots 2 to 8 whose
 * PlayerPrefs keys (completeGame10 to completeGame16) hold 1. The LevelN buttons re-check each key
 * when pressed before loading, and the soundN methods gate the click sound played by Down on the
 * same keys. Slot 1 loads Level9 without a check, and the back button goes to the Update scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelPage2Controller : MonoBehaviour {
    public AudioSource audio;
    public Image lock1;
    public Image lock2;
    public Image lock3;
    public Image lock4;
    public Image lock5;
    public Image lock6;
    public Image lock7;
    public Image lock8;
    private int buy2ClickChecker1;
    private int completeGame10;
    private int completeGame11;
    private int completeGame12;
    private int completeGame13;
    private int completeGame14;
    private int completeGame15;
    private int completeGame16;
    public Text t1;
    public Text t2;
    public Text t3;
    public Text t4;
    public Text t5;
    public Text t6;
    public Text t7;
    public Text t8;    
    public bool sound;
    
	// Use this for initialization
	void Start () {
        // Takes the AudioSource from this GameObject, replacing any that was set in the Inspector.
        audio = GetComponent<AudioSource>();
        // Every slot starts locked and without text, so only keys that read exactly 1 open a slot;
        // missing keys read as 0.
        lock1.enabled = true;
        lock2.enabled = true;
        lock3.enabled = true;
        lock4.enabled = true;
        lock5.enabled = true;
        lock6.enabled = true;
        lock7.enabled = true;
        lock8.enabled = true;
        t1.enabled = false;
        t2.enabled = false;
        t3.enabled = false;
        t4.enabled = false;
        t5.enabled = false;
        t6.enabled = false;
        t7.enabled = false;
        t8.enabled = false;
        // t1 ends up shown whatever the keys hold, while lock1 stays enabled because no later line
        // clears it.
        t1.enabled = true;
        // Slot n maps to key completeGame(n+8) and scene Level(n+8): slot 2 checks completeGame10
        // and opens Level10, and slot 8 checks completeGame16 and opens Level16.
        completeGame10 = PlayerPrefs.GetInt("completeGame10");
        if (completeGame10 == 1)
        {
            lock2.enabled = false;
            t2.enabled = true;
        }
        completeGame11 = PlayerPrefs.GetInt("completeGame11");
        if (completeGame11 == 1)
        {
            lock3.enabled = false;
            t3.enabled = true;
        }
        completeGame12 = PlayerPrefs.GetInt("completeGame12");
        if (completeGame12 == 1)
        {
            lock4.enabled = false;
            t4.enabled = true;
        }

        completeGame13 = PlayerPrefs.GetInt("completeGame13");
        if (completeGame13 == 1)
        {
            lock5.enabled = false;
            t5.enabled = true;
        }
        completeGame14 = PlayerPrefs.GetInt("completeGame14");
        if (completeGame14 == 1)
        {
            lock6.enabled = false;
            t6.enabled = true;
        }
        completeGame15 = PlayerPrefs.GetInt("completeGame15");
        if (completeGame15 == 1)
        {
            lock7.enabled = false;
            t7.enabled = true;
        }
        completeGame16 = PlayerPrefs.GetInt("completeGame16");
        if (completeGame16 == 1)
        {
            lock8.enabled = false;
            t8.enabled = true;
        }


    }


    public void Level1()

    {
        // Level9 opens unconditionally, so the first slot works even though its lock image stays
        // visible.
        Application.LoadLevel("Level9");
    }

    public void Level2()
    {
        // The key is checked again at press time, so a locked slot's button does nothing; the lock
        // is hidden only when the check passes.
        completeGame10 = PlayerPrefs.GetInt("completeGame10");
        if (completeGame10 == 1)
        {
            lock2.enabled = false;
            Application.LoadLevel("Level10");
        }

    }

    public void Level3()
    {
        completeGame11 = PlayerPrefs.GetInt("completeGame11");
        if (completeGame11 == 1)
        {
            lock3.enabled = false;
            Application.LoadLevel("Level11");
        }
    }
    public void Level4()

    {
        completeGame12 = PlayerPrefs.GetInt("completeGame12");
        if (completeGame12 == 1)
        {
            lock4.enabled = false;
            Application.LoadLevel("Level12");
        }
    }

    public void Level5()
    {
        completeGame13 = PlayerPrefs.GetInt("completeGame13");
        if (completeGame13 == 1)
        {
            lock5.enabled = false;
            Application.LoadLevel("Level13");
        }
    }
    public void Level6()
    {
        completeGame14 = PlayerPrefs.GetInt("completeGame14");
        if (completeGame14 == 1)

        {
            lock6.enabled = false;
            Application.LoadLevel("Level14");
        }
    }

    public void Level7()
    {
        completeGame15 = PlayerPrefs.GetInt("completeGame15");
        if (completeGame15 == 1)
        {
            lock7.enabled = false;
            Application.LoadLevel("Level15");
        }
    }

    public void Level8()
    {
        completeGame16 = PlayerPrefs.GetInt("completeGame16");
        if (completeGame16 == 1)
        {
            lock8.enabled = false;
            Application.LoadLevel("Level16");
        }
    }

    public void LevelPage2Back()
    {
        // Replaces this page with the Update scene.
        SceneManager.LoadScene("Update", LoadSceneMode.Single);
    }

    public void Down()
    {
        // Only soundclick values 0 and 1 have an effect; 1 unmutes before playing, so an earlier
        // mute does not silence the click.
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
    public void sound1()
    {
        // The first slot's click sound depends on a different stored key from the completeGame
        // keys used by the other soundN methods; any value other than 1 keeps it silent.
        buy2ClickChecker1 = PlayerPrefs.GetInt("buy2ClickChecker2");
        if (buy2ClickChecker1  == 1)
        {
            Down();
        }
    }
    public void sound2()
    {
        // Uses the same key as Level2, so the click sounds only when slot 2 is unlocked.
        completeGame10 = PlayerPrefs.GetInt("completeGame10");
        if (completeGame10 == 1)
        {
            Down();
        }
    }
    public void sound3()
    {
        completeGame11 = PlayerPrefs.GetInt("completeGame11");
        if (completeGame11 == 1)
        {
            Down();
        }
    }
    public void sound4()
    {
        completeGame12 = PlayerPrefs.GetInt("completeGame12");
        if (completeGame12 == 1)
        {
            Down();
        }
    }
    public void sound5()
    {
        completeGame13 = PlayerPrefs.GetInt("completeGame13");
        if (completeGame13 == 1)
        {
            Down();
        }
    }
    public void sound6()
    {
        completeGame14 = PlayerPrefs.GetInt("completeGame14");
        if (completeGame14 == 1)
        {
            Down();
        }
    }
    public void sound7()
    {
        completeGame15 = PlayerPrefs.GetInt("completeGame15");
        if (completeGame15 == 1)
        {
            Down();
        }
    }

    public void sound8()
    {
        completeGame16 = PlayerPrefs.GetInt("completeGame16");
        if (completeGame16 == 1)
        {
            Down();
        }
    }
}
