/*
 * Test helpers that reset the shared static game state, start the scenes at scene 0 and feed
 * commands through Commands.Run, as the example's loop does. They also capture console output and
 * build a script's object with its public fields filled by reflection. Play must come before Run,
 * because Run only adds commands to whatever the scenes have already built.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static void Reset()
    {
        // GetRootGameObjects returns every root here, kept ones included, so this also clears
        // objects marked DontDestroyOnLoad left by an earlier test.
        foreach (var go in SceneManager.GetActiveScene().GetRootGameObjects()) UnityEngine.Object.Destroy(go);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.quit = false;
        // Score is static, so it would otherwise carry over from one test into the next.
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
        // Every later Console write goes to this writer until another call swaps it. Nothing
        // restores the real console.
        Console.SetOut(output);
        return output;
    }

    public static GameObject Active(string name) => Commands.Find<Transform>(name)?.gameObject;

    // A script's object with a trigger collider, and a blank inactive placeholder for each object,
    // text, button and picture field (four for an array), named as the field.
    public static T Build<T>() where T : MonoBehaviour, new()
    {
        var go = Scenes.Make(typeof(T).Name);
        go.AddComponent<BoxCollider>();
        var script = go.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
            field.SetValue(script, Placeholder(field.FieldType, field.Name) ?? field.GetValue(script));
        return script;
    }

    static object Placeholder(Type type, string name)
    {
        if (type.IsArray)
        {
            var array = Array.CreateInstance(type.GetElementType(), 4);
            for (int i = 0; i < 4; i++) array.SetValue(Placeholder(type.GetElementType(), name + " " + i), i);
            // If the element type gets no placeholder, element 0 is null, so the whole array gives
            // null and the field keeps its own value.
            return array.GetValue(0) == null ? null : array;
        }
        if (type == typeof(Texture)) return new Texture { name = name };
        if (type == typeof(Material)) return new Material();
        if (type != typeof(GameObject) && type != typeof(Transform) && type != typeof(Text) && type != typeof(Button)) return null;
        // Placeholders are made inactive (the false argument), so their scripts don't wake until
        // something activates them.
        var go = Scenes.Make(name, null, false);
        if (type == typeof(GameObject)) return go;
        if (type == typeof(Transform)) return go.transform;
        if (type == typeof(Text)) return go.AddComponent<Text>();
        // A button placeholder also gets an Image, which holds the colour that the answer checks
        // set.
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    public static object Get(object script, string field) => script.GetType().GetField(field).GetValue(script);

    public static void Call(object script, string method, params object[] args) => script.GetType().GetMethod(method).Invoke(script, args);

    public static GameObject Player()
    {
        var player = Scenes.MakePlayer("Player", null);
        player.SetActive(true);
        return player;
    }
}
