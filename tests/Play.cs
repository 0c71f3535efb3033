using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game in the host as a user types commands. The scripts share statics and saved values,
/// so each test starts from cleared state: its own empty saved-values file and no scene.
/// </summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid() + ".txt");
        GameObject.sceneObjects.Clear();
        SceneManager.pendingLoad = null;
        Time.timeScale = 1f;
        MainMenuController1.soundclick = 0;
        ScoreDisplay.scorebool = Score_Script.scorebool = false;
        GameController.stopallwork = false;
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.path);
    }

    /// <summary>Runs the command lines and returns what the host printed for them.</summary>
    protected string Run(params string[] lines)
    {
        int start = output.GetStringBuilder().Length;
        Array.ForEach(lines, Host.Run);
        return output.ToString().Substring(start);
    }

    /// <summary>Runs the command lines and returns the scene they end in.</summary>
    protected string SceneAfter(params string[] lines)
    {
        Run(lines);
        return Scene;
    }

    protected static void Save(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    protected static int Saved(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    protected static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    protected static bool Shown(string path)
    {
        return Host.Find(path).activeSelf;
    }

    protected static T Get<T>(string path)
    {
        return Host.Find(path).GetComponent<T>();
    }

    protected static int Plays(string path)
    {
        return Get<AudioSource>(path).plays;
    }
}
