/*
 * Drives a level-select page for Level17 through Level24. Start locks slots 2 to 8, then unlocks
 * each slot whose PlayerPrefs key (completeGame18 to completeGame24) holds 1 by hiding its lock
 * image and showing its text. The LevelN buttons re-check the same key when pressed and load the
 * matching scene only if it holds 1. The soundN methods use the same keys to decide whether a
 * press plays the click sound through Down. Slot 1 always opens Level17, and the back button
 * returns to the Update scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level3PageController : MonoBehaviour
{
    public AudioSource audio;
    public Image lock2;
    public Image lock3;
    public Image lock4;
    public Image lock5;
    public Image lock6;
    public Image lock7;
    public Image lock8;
    private int buy3ClickChecker;
    private int completeGame18;
    private int completeGame19;
    private int completeGame20;
    private int completeGame21;
    private int completeGame22;
    private int completeGame23;
    private int completeGame24;
    public Text t2;
    public Text t3;
    public Text t4;
    public Text t5;
    public Text t6;
    public Text t7;
    public Text t8;
    // Use this for initialization
    void Start()
    {
        // Overrides any Inspector-assigned AudioSource with the one on this GameObject, which Down
        // relies on.
        audio = GetComponent<AudioSource>();
        // Everything is locked first, so a slot opens only when its key reads exactly 1; a missing
        // key reads as 0 and the lock stays.
        lock2.enabled = true;
        lock3.enabled = true;
        lock4.enabled = true;
        lock5.enabled = true;
        lock6.enabled = true;
        lock7.enabled = true;
        lock8.enabled = true;

        t2.enabled = false;
        t3.enabled = false;
        t4.enabled = false;
        t5.enabled = false;
        t6.enabled = false;
        t7.enabled = false;
        t8.enabled = false;

        // Slot n on this page maps to key completeGame(16+n) and scene Level(16+n): slot 2 reads
        // completeGame18 and opens Level18, and slot 8 reads completeGame24.
        completeGame18 = PlayerPrefs.GetInt("completeGame18");
        if (completeGame18 == 1)
        {
            lock2.enabled = false;
            t2.enabled = true;
        }
        completeGame19 = PlayerPrefs.GetInt("completeGame19");
        if (completeGame19 == 1)
        {
            lock3.enabled = false;
            t3.enabled = true;
        }
        completeGame20 = PlayerPrefs.GetInt("completeGame20");
        if (completeGame20 == 1)
        {
            lock4.enabled = false;
            t4.enabled = true;
        }
        completeGame21 = PlayerPrefs.GetInt("completeGame21");
        if (completeGame21 == 1)
        {
            lock5.enabled = false;
            t5.enabled = true;
        }
        completeGame22 = PlayerPrefs.GetInt("completeGame22");
        if (completeGame22 == 1)
        {
            lock6.enabled = false;
            t6.enabled = true;
        }
        completeGame23 = PlayerPrefs.GetInt("completeGame23");
        if (completeGame23 == 1)
        {
            lock7.enabled = false;
            t7.enabled = true;
        }
        completeGame24 = PlayerPrefs.GetInt("completeGame24");
        if (completeGame24 == 1)
        {
            lock8.enabled = false;
            t8.enabled = true;
        }

    }
    /// <summary>
    /// The first slot has no lock and no key check, so Level17 can always be reached from this
    /// page.
    /// </summary>
    public void  Level1()
    {
        Application.LoadLevel("Level17");
    }

    public void Level2()
    {
        // The key is read again at press time rather than taken from Start, so the button follows
        // the stored value; nothing happens when it is not 1.
        completeGame18 = PlayerPrefs.GetInt("completeGame18");
        if (completeGame18 == 1)
        {
            lock2.enabled = false;
            Application.LoadLevel("Level18");
        }

    }
    public void Level3()
    {
        completeGame19 = PlayerPrefs.GetInt("completeGame19");
        if (completeGame19 == 1)
        {
            lock3.enabled = false;
            Application.LoadLevel("Level19");
        }
    }
    public void Level4()

    {
        completeGame20 = PlayerPrefs.GetInt("completeGame20");
        if (completeGame20 == 1)
        {
            lock4.enabled = false;
            Application.LoadLevel("Level20");
        }
    }
    public void Level5()
    {
        completeGame21 = PlayerPrefs.GetInt("completeGame21");
        if (completeGame21 == 1)
        {
            lock5.enabled = false;
            Application.LoadLevel("Level21");
        }
    }
    public void Level6()
    {
        completeGame22 = PlayerPrefs.GetInt("completeGame22");
        if (completeGame22 == 1)
        {
            lock6.enabled = false;
            Application.LoadLevel("Level22");
        }
    }

    public void Level7()
    {
        completeGame23 = PlayerPrefs.GetInt("completeGame23");
        if (completeGame23 == 1)
        {
            lock7.enabled = false;
            Application.LoadLevel("Level23");
        }
    }

    public void Level8()
    {
        completeGame24 = PlayerPrefs.GetInt("completeGame24");
        if (completeGame24 == 1)
        {
            lock8.enabled = false;
            Application.LoadLevel("Level24");
        }
    }

    public void Down()
    {
        // A soundclick value other than 0 or 1 neither mutes nor plays.
        if (MainMenuController1.soundclick == 0)
        {
            audio.mute = true;
        }
        else if (MainMenuController1.soundclick == 1)
        {
            {
                audio.mute = false;
                audio.Play();
            }
        }

    }
    public void LevelPage3Back()
    {
        // Single mode unloads this page before the Update scene is shown.
        SceneManager.LoadScene("Update", LoadSceneMode.Single);
    }

    public void sound1()
    {
        // Slot 1's click sound is gated by a separate key, not by a completeGame key as the other
        // slots are.
        buy3ClickChecker = PlayerPrefs.GetInt("buy3ClickChecker");
        if (buy3ClickChecker == 1)
        {
            Down();
        }
    }
    public void sound2()
    {
        // Uses the same key as Level2, so a press on a locked slot stays silent.
        completeGame18 = PlayerPrefs.GetInt("completeGame18");
        if (completeGame18 == 1)
        {
            Down();
        }
    }
    public void sound3()
    {
        completeGame19 = PlayerPrefs.GetInt("completeGame19");
        if (completeGame19 == 1)
        {
            Down();
        }

    }
    public void sound4()
    {
        completeGame20 = PlayerPrefs.GetInt("completeGame20");
        if (completeGame20 == 1)
        {
            Down();
        }
    }
    public void sound5()
    {
        completeGame21 = PlayerPrefs.GetInt("completeGame21");
        if (completeGame21 == 1)
        {
            Down();
        }
    }
    public void sound6()
    {
        completeGame22 = PlayerPrefs.GetInt("completeGame22");
        if (completeGame22 == 1)
        {
            Down();
        }
    }

    public void sound7()
    {
        completeGame23 = PlayerPrefs.GetInt("completeGame23");
        if (completeGame23 == 1)
        {
            Down();
        }
    }

    public void sound8()
    {
        completeGame24 = PlayerPrefs.GetInt("completeGame24");
        if (completeGame24 == 1)
        {
            Down();
        }
    }
    public void nextfirst()
    {
        // Loads Level2 with no unlock check.
        Application.LoadLevel("Level2");
    }
}
