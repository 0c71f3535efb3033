/*
 * A finish trigger that, on contact with a car-tagged collider, shows the completion button,
 * pauses time, plays its sound, and saves completeGame5 as 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class nextLevel : MonoBehaviour {
    public Button complete;
    public GameObject gamecontroller;


    public AudioSource audio;
	int  completeGame5;

	// Use this for initialization
	void Start () {
		complete.gameObject.SetActive (false);
        audio=GetComponent<AudioSource>();
        audio.mute = true;
    }
	void  OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "car") {
            complete.gameObject.SetActive(true);
            Time.timeScale = 0;
            audio.mute = false;
            audio.Play();
            completeGame5 = 1;
            // This key is the one the level-select screen reads to unlock level five.
            PlayerPrefs.SetInt("completeGame5", completeGame5);
            GameController.stopallwork = true;
        }
	}
}
