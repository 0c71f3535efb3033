/*
 * Drives a level-select screen whose unlocks come from PlayerPrefs completion flags. Start shows
 * all eight buttons and only the first label, and for levels two to eight hides the lock image and
 * shows the label when that level's flag is 1. Each click handler re-reads the same key and loads
 * the scene only when the flag is 1, so the stored flag, not the lock image, decides access. The
 * check handlers use the same flags to gate Down, which mutes or plays this object's sound from
 * the static soundclick setting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelPageController : MonoBehaviour
{
    public AudioSource audio;
    public Button level1;
    public Button level2;
    public Button level3;
    public Button level4;
    public Button level5;
    public Button level6;
    public Button level7;
    public Button level8;
    public Text T1;
    public Text T2;
    public Text T3;
    public Text T4;
    public Text T5;
    public Text T6;
    public Text T7;
    public Text T8;

	/// <summary>
	/// Scratch copies of the completion flags; each is overwritten from PlayerPrefs before every
	/// use, so they carry nothing between calls.
	/// </summary>
	int completeGame;
	int completeGame3;
	int completeGame4;
	int completeGame5;
	int completeGame6;
	int completeGame7;
    int completeGame8;

	/// <summary>
	/// Lock overlays exist only for levels two to eight, matching the levels that have a flag
	/// check.
	/// </summary>
	public Image level2lock;
	public Image level3lock;
	public Image level4lock;
	public Image level5lock;
	public Image level6lock;
	public Image level7lock;
	public Image level8lock;

	// Use this for initialization
	void Start () {
		// Replaces any inspector-assigned source with the AudioSource on this GameObject, which
		// Down then plays or mutes.
		audio = GetComponent<AudioSource> ();
		level1.gameObject.SetActive (true);
		level2.gameObject.SetActive (true);
		level3.gameObject.SetActive (true);
		level4.gameObject.SetActive (true);
		level5.gameObject.SetActive (true);
		level6.gameObject.SetActive (true);
		level7.gameObject.SetActive (true);
		level8.gameObject.SetActive (true);
		T1.enabled = true;
		T2.enabled = false;
		T3.enabled = false;
		T4.enabled = false;
		T5.enabled = false;
		T6.enabled = false;
		T7.enabled = false;
		T8.enabled = false;
        
        
        
        // Each block shows the lock first and hides it only when the flag equals 1; a missing key
        // reads as 0, so a fresh install shows every lock. Level two reads completeGame1, levels
        // three to seven read completeGameN, and level eight reads completeGame88.
        level2lock.enabled = true;
		completeGame = PlayerPrefs.GetInt ("completeGame1");
		if (completeGame == 1) {
			level2lock.enabled = false;
		    T2.enabled = true;
		}
		level3lock.enabled = true;
		completeGame3 = PlayerPrefs.GetInt ("completeGame3");
		if (completeGame3 == 1) {
			level3lock.enabled = false;
		    T3.enabled = true;
		}
		level4lock.enabled = true;
		completeGame4 = PlayerPrefs.GetInt ("completeGame4");
		if (completeGame4 == 1) {
			level4lock.enabled = false;
            T4.enabled = true;
		}
		level5lock.enabled = true;
		completeGame5 = PlayerPrefs.GetInt ("completeGame5");
		if (completeGame5 == 1) {
			level5lock.enabled = false;
            T5.enabled = true;
		}
		level6lock.enabled = true;
		completeGame6 = PlayerPrefs.GetInt ("completeGame6");
		if (completeGame6 == 1) {
			level6lock.enabled = false;
            T6.enabled = true;
		}
		level7lock.enabled = true;
		completeGame7 = PlayerPrefs.GetInt ("completeGame7");
		if (completeGame7 == 1) {
			level7lock.enabled = false;
            T7.enabled = true;
		}
		level8lock.enabled = true;
        completeGame8 = PlayerPrefs.GetInt("completeGame88");
        if (completeGame8 == 1)
        {
            level8lock.enabled = false;
            T8.enabled = true;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// next and next3click hide all eight buttons and back1click shows them again; none of them
	/// keeps state.
	/// </summary>
	public void next()
	{
		level1.gameObject.SetActive (false);
		level2.gameObject.SetActive (false);
		level3.gameObject.SetActive(false);
		level4.gameObject.SetActive(false);
		level5.gameObject.SetActive(false);
		level6.gameObject.SetActive(false);
		level7.gameObject.SetActive(false);
		level8.gameObject.SetActive(false);
    }
	public void back1click()
	{
		level1.gameObject.SetActive (true);
		level2.gameObject.SetActive (true);
		level3.gameObject.SetActive(true);
		level4.gameObject.SetActive(true);
		level5.gameObject.SetActive(true);
		level6.gameObject.SetActive(true);
		level7.gameObject.SetActive(true);
		level8.gameObject.SetActive(true);
    }
	public void next3click()
	{
		level1.gameObject.SetActive (false);
		level2.gameObject.SetActive (false);
		level3.gameObject.SetActive (false);
		level4.gameObject.SetActive (false);
		level5.gameObject.SetActive (false);
		level6.gameObject.SetActive (false);
		level7.gameObject.SetActive (false);
		level8.gameObject.SetActive (false);
    }
	public void level1Click()
	{
		// Level one has no flag check and always loads.
		Application.LoadLevel ("Level1");
	}
	public void level2Click()
	{
		// The flag is read again here rather than taken from Start; with 0 the click does nothing.
		completeGame = PlayerPrefs.GetInt ("completeGame1");
		if (completeGame == 1) {
			level2lock.enabled = false;
			Application.LoadLevel ("Level2");
		}
	}
	public void level3click()
	{
		completeGame3 = PlayerPrefs.GetInt ("completeGame3");
		if (completeGame3 == 1) {
			level3lock.enabled = false;
			Application.LoadLevel ("Level3");
		}
	}
	public void level4click()
	{
		completeGame4 = PlayerPrefs.GetInt ("completeGame4");
		if (completeGame4 == 1) {
			level4lock.enabled = false;
			Application.LoadLevel ("Level4");
		}
	}
	public void level5click()
	{
		completeGame5 = PlayerPrefs.GetInt ("completeGame5");
		if (completeGame5 == 1) {
			level5lock.enabled = false;
			Application.LoadLevel ("Level5");
			// No other level click handler calls Down.
			Down();
		}
	}
	public void level6click()
	{
		completeGame6 = PlayerPrefs.GetInt ("completeGame6");
		if (completeGame6 == 1) {
			level6lock.enabled = false;
			Application.LoadLevel ("Level6");
		}
	}
	public void level7click()
	{
		completeGame7 = PlayerPrefs.GetInt ("completeGame7");
		if (completeGame7 == 1) {
			level7lock.enabled = false;
			Application.LoadLevel ("Level7");
		}
	}
    public void level8click()
    {
        completeGame8 = PlayerPrefs.GetInt("completeGame88");
        if (completeGame8 == 1)
        {
            level8lock.enabled = false;
            Application.LoadLevel("Level8");
        }
    }
    public void Down()
    {
        // soundclick 0 mutes, 1 unmutes and plays, and any other value leaves the source
        // unchanged.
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
	public void check2()
	{
		// Plays the sound only for an unlocked level, so a locked button stays silent; check3 to
		// checksound8 repeat this with their own keys.
		completeGame = PlayerPrefs.GetInt ("completeGame1");
		if (completeGame == 1) {
			
			Down();
		}

	}
	public void check3()
	{
		completeGame3 = PlayerPrefs.GetInt ("completeGame3");
		if (completeGame3 == 1) {
			Down();
		}

	}
	public void check4()
	{
		completeGame4 = PlayerPrefs.GetInt ("completeGame4");
		if (completeGame4 == 1) {
			Down();
		}

	}
	public void check5()
	{
		completeGame5 = PlayerPrefs.GetInt ("completeGame5");
		if (completeGame5 == 1) {
			Down();
		}

	}
	public void check6()
	{
		completeGame6 = PlayerPrefs.GetInt ("completeGame6");
		if (completeGame6 == 1) {
			Down();
		}

	}
	public void check7()
	{
		completeGame7 = PlayerPrefs.GetInt ("completeGame7");
		if (completeGame7 == 1) {
			Down();
		}

	}
    public void checksound8()
    {
        completeGame8 = PlayerPrefs.GetInt("completeGame88");
        if (completeGame8 == 1)
        {
            Down();
        }

    }
    /// <summary>
    /// Loads the scene named Update.
    /// </summary>
    public void levelpageback()
	{
		SceneManager.LoadScene ("Update");
    }
}
