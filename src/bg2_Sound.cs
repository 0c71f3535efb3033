using UnityEngine;

public class bg2_Sound : MonoBehaviour
{
    private AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {
        audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Polled each frame; 0 mutes, 1 unmutes, and other values change nothing.
        if (MainMenuController1.soundclick == 0)
        {
            audio.mute = true;
        }
        else if (MainMenuController1.soundclick == 1)
        {
            audio.mute = false;
        }
    }
}
