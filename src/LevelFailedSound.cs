using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level failed: shows the failed button and plays the failed sound. The failing scripts call
/// LevelFailed every frame, so the sound plays only when the button first shows.
/// </summary>
public class LevelFailedSound : MonoBehaviour
{
    public static LevelFailedSound instance;
    public Button Failed;
    public AudioSource audio;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        audio = GetComponent<AudioSource>();
        Failed.gameObject.SetActive(false);
    }

    public void LevelFailed()
    {
        GameController.stopallwork = true;
        if (!Failed.gameObject.activeSelf)
        {
            Failed.gameObject.SetActive(true);
            audio.Play();
        }
    }
}
