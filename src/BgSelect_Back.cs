using UnityEngine;

public class BgSelect_Back : MonoBehaviour
{
    public AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any AudioSource assigned in the Inspector with the one on this object.
        audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Play_click_Down()
    {
        // The click plays only when soundclick is 1; other values never play it.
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
    public void play_click_Up()
    {
        // "MainMenu" must be a scene included in the build for this load to succeed.
        Application.LoadLevel("MainMenu");
    }
}
