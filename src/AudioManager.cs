using UnityEngine;

public class AudioManager : MonoBehaviour
{
    #region audio
    /// <summary>
    /// Each Awake overwrites this, so the last AudioManager to wake is the one kept.
    /// </summary>
    public static AudioManager instance1;
    public AudioSource audio;
    public AudioSource audio1;
    #endregion

    private void Awake()
    {
        instance1 = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        #region audio
        audio= GetComponent<AudioSource>();
        audio.mute = true;
        // Both fields read the same first AudioSource on this object.
        audio1 = GetComponent<AudioSource>();
        audio1.mute = true;
        #endregion
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    

    /// <summary>
    /// Unmutes and starts playback, reversing the mute applied in Start.
    /// </summary>
    public void Audio()
    {
        audio.mute = false;
        audio.Play();
    }
}
