using UnityEngine;

/// <summary>
/// Main menu. soundclick is the sound setting that every click and music script reads: 1 plays,
/// 0 mutes.
/// </summary>
public class MainMenuController1 : MonoBehaviour
{
    public static int soundclick;

    public void soundOn()
    {
        soundclick = 1;
    }

    public void soundOff()
    {
        soundclick = 0;
    }
}
