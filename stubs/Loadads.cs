// Stand-in for the game's ad loader (an ad service, not rebuilt here). It shows no ad: it records in
// the log that one was asked for.
using UnityEngine;

public static class Loadads
{
    public static void GameOver()
    {
        Debug.Log("Loadads: an ad was asked for at game over");
    }
}
