using UnityEngine;

public class PositionFailed : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Runs the game at double speed.
        Time.timeScale = 2f;
    }

    // Update is called once per frame
    void Update()
    {
        // Falling below y = -60 counts as a failure. While the car stays below, this repeats every
        // frame.
        if (transform.position.y < -60)
        {
            Time.timeScale = 0;
            GameController.stopallwork = true;
            LevelFailedSound.instance.LevelFailed();
        }

    }
}
