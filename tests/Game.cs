using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static void Reset()
    {
        foreach (var go in SceneManager.GetActiveScene().GetRootGameObjects()) UnityEngine.Object.Destroy(go);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.quit = false;
        MathsHomeWork.Score = 0;
    }

    public static void Play(params string[] commands)
    {
        Reset();
        Scenes.Start();
        Run(commands);
    }

    public static void Run(params string[] commands)
    {
        foreach (var command in commands) Commands.Run(command);
    }

    public static StringWriter Output()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        return output;
    }

    public static GameObject Active(string name) => Commands.Find<Transform>(name)?.gameObject;
}
