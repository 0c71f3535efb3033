/*
 * When this object touches an object tagged Ground, it sets GameController.stopallwork and calls
 * LevelFailedSound's LevelFailed.
 */
using UnityEngine;

public class GroundCollide : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 2;
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Ground")
        {
           
            GameController.stopallwork = true;
            LevelFailedSound.instance.LevelFailed();
           
        }
    }
}
