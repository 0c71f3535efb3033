using UnityEngine;

public class Bg1_Click : MonoBehaviour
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
        // Checked every frame so a change to the sound setting applies at once.
        if (MainMenuController1.soundclick == 0)
        {
            // 0 mutes, 1 unmutes, and any other value leaves the mute state as it is.
            audio.mute = true;
        }
        else if (MainMenuController1.soundclick == 1)
        {
            audio.mute = false;
        }
    }
}
