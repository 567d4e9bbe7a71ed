using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's statics, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in a fresh Level1NewEnv with no saved settings, and reads the console.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter console = new StringWriter();

    protected SceneTest()
    {
        Console.SetOut(console);
        Application.scenesInBuild = new[] { "Loading", "MenuScene", "Level1NewEnv" };
        Application.LoadLevel("Level1NewEnv");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        MoveForwardBike.isdeath = false;
    }
}
