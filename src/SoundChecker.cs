/*
 * Mutes this object's AudioSource at Start, then on Down plays it only when
 * MainMenuController1.soundclick is 1 and mutes it when that value is 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundChecker : MonoBehaviour {
	public AudioSource audio;

	void Start()
	{ 
		audio = GetComponent<AudioSource> ();
		audio.mute = true;
	}
	void Update()
	{
	}
	public void Down()
	{
		if (MainMenuController1.soundclick == 0) {
			audio.mute = true;
		} else if (MainMenuController1.soundclick == 1) {
			audio.mute = false;
			audio.Play ();
		}

	}
}
