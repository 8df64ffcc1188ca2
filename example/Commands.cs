// The player's commands: taps, walks into triggers, sound sliders, the back key, waiting, and a look at the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Parses one typed line into a verb and an argument, acts on the live scene, then advances frames
/// until a frame passes with no scene load. Objects are looked up by name among active objects in a
/// depth-first walk of the active scene's roots, so the first match in hierarchy order wins. Clicks
/// and slides invoke the UI events directly, and unknown verbs print usage and return without
/// running a frame. The loaded flag is shared between a scene-load hook and the frame loop at the
/// end of Run.
/// </summary>
public static class Commands
{
    static bool loaded;

    static Commands()
    {
        // Any scene load, whatever causes it, sets the flag that the loop at the end of Run
        // checks.
        SceneManager.sceneLoaded += (scene, mode) => loaded = true;
    }

    public static void Run(string line)
    {
        // Splitting into at most two parts keeps spaces in the argument, so "click Rate us" looks
        // up "Rate us". With no argument the name is empty.
        var words = line.Trim().Split(' ', 2);
        var name = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "click":
                var button = Find<Button>(name);
                if (button == null) Console.WriteLine("no active button " + name);
                else if (button.interactable) button.onClick.Invoke();
                break;
            case "enter":
                var trigger = Find<Collider>(name);
                if (trigger == null) Console.WriteLine("no active trigger " + name);
                else if (trigger.enabled)
                    trigger.gameObject.SendMessage("OnTriggerEnter", Active().First(g => g.CompareTag("Player")).GetComponent<Collider>());
                break;
            case "slide":
                // The last space separates the value, so "slide volumeSilder 0.5" gives the name
                // volumeSilder and the value 0.5. With no space, cut is -1 and Substring throws.
                var cut = name.LastIndexOf(' ');
                var slider = Find<Slider>(name.Substring(0, cut));
                slider.value = float.Parse(name.Substring(cut + 1), CultureInfo.InvariantCulture);
                slider.onValueChanged.Invoke();
                break;
            case "back":
                Engine.Press(KeyCode.Escape);
                break;
            case "wait":
                // Seconds become 60 Hz frames, and one fewer is run here because the loop after
                // the switch always runs at least one: "wait 0.5" gives 30 frames, 29 here plus 1.
                var frames = (int)Math.Round(float.Parse(name, CultureInfo.InvariantCulture) * 60);
                for (int i = 1; i < frames; i++) Engine.Frame(1 / 60f);
                break;
            case "show":
                foreach (var root in SceneManager.GetActiveScene().GetRootGameObjects()) Show(root, "");
                break;
            case "quit":
                Engine.quit = true;
                return;
            default:
                Console.WriteLine("commands: click NAME, enter NAME, slide NAME VALUE, back, wait SECONDS, show, quit");
                return;
        }
        // A command that changes scene returns only after a further frame in which no scene
        // loaded.
        do
        {
            loaded = false;
            Engine.Frame(1 / 60f);
        } while (loaded);
    }

    public static T Find<T>(string name) where T : Component =>
        Active().Where(g => g.name == name).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

    static IEnumerable<GameObject> Active() =>
        SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(Tree).Where(g => g.activeInHierarchy);

    /// <summary>
    /// Pre-order: each object comes before its children, and children come in index order.
    /// </summary>
    static IEnumerable<GameObject> Tree(GameObject g) =>
        Enumerable.Range(0, g.transform.childCount).SelectMany(i => Tree(g.transform.GetChild(i).gameObject)).Prepend(g);

    static void Show(GameObject g, string indent)
    {
        // This checks activeSelf, not activeInHierarchy, and returns before recursing, so an
        // inactive object hides its whole subtree from the listing.
        if (!g.activeSelf) return;
        var line = indent + g.name;
        var text = g.GetComponent<Text>();
        if (text) line += " \"" + text.text + "\"";
        var button = g.GetComponent<Button>();
        if (button) line += button.interactable ? " [can tap]" : " [cannot tap]";
        Console.WriteLine(line);
        for (int i = 0; i < g.transform.childCount; i++) Show(g.transform.GetChild(i).gameObject, indent + "  ");
    }
}
