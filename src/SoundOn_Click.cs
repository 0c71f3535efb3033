using UnityEngine;

/// <summary>
/// Plays the assigned sound on each click. sound must be set in the Inspector, because nothing
/// fetches it.
/// </summary>
public class SoundOn_Click : MonoBehaviour
{
   public AudioSource sound;
	// Use this for initialization
	void Start ()
    {
   
	}
	
	// Update is called once per frame
	void Update ()
    {
  
	}

    public void OnClick()
    {
        sound.Play();
    }

}
