// The game's build settings (0 main menu, 1 intro, 2 gameplay) and, in code, the objects of each scene
// that the scene's scripts reference, named as the fields that hold them; blank placeholders for the art.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Registers three scene builders with the engine in build-index order and loads scene 0. Each
/// builder creates from empty GameObjects the hierarchy its scripts use, filling the scripts'
/// fields and wiring button and slider callbacks to their methods. Panels, dialogs, levels and
/// players start inactive, while the buttons and texts made under them are active themselves. The
/// helpers at the end create a named object under an optional parent and attach a UI component with
/// its listener.
/// </summary>
public static class Scenes
{
    public static void Start()
    {
        Engine.scenes = new Action[] { MainMenu, Intro, Gameplay };
        // The load is followed by a zero-length frame and then one 1/60 s frame before any command
        // is read.
        SceneManager.LoadScene(0);
        Engine.Frame(0);
        Engine.Frame(1 / 60f);
    }

    static void MainMenu()
    {
        var sound = Make("SoundManager");
        var sm = sound.AddComponent<SoundManager_Script>();
        sound.AddComponent<AudioListener>();
        // Each of the four sources sits on its own named child of SoundManager, not on
        // SoundManager itself.
        foreach (var source in new[] { "Music", "Sounds", "ButtonClick", "LevelFailOrComplete" })
            Make(source, sound).AddComponent<AudioSource>();
        // Both sliders start at 1 (see MakeSlider) and call the manager's volume methods when
        // changed, for example by the slide command.
        sm.volumeSilder = MakeSlider("volumeSilder", sound, sm.changeVolume);
        sm.musicSilder = MakeSlider("musicSilder", sound, sm.changeMusic_Vol);
        sm.mmSound = new AudioClip { name = "mmSound" };
        sm.gpSound = new AudioClip { name = "gpSound" };
        sm.buttonClick = new AudioClip { name = "buttonClick" };
        sm.levelFail = new AudioClip { name = "levelFail" };
        sm.levelComplete = new AudioClip { name = "levelComplete" };

        var menu = Make("Menu");
        var msh = menu.AddComponent<Menus_Script_Handler>();
        msh.main_menu_screen = Make("main_menu_screen", menu);
        MakeButton("Play", msh.main_menu_screen, msh.playButton);
        MakeButton("About", msh.main_menu_screen, () => msh.aboutUsDialoug(true));
        MakeButton("Rate us", msh.main_menu_screen, msh.rateUSButton);
        MakeButton("More apps", msh.main_menu_screen, msh.moreAppsButton);
        msh.level_selection = Make("level_selection", menu, false);
        msh.levelParent = Make("levelParent", msh.level_selection);
        for (int i = 1; i <= 10; i++)
        {
            // The copy gives each lambda its own number. Capturing i would make every button call
            // PlayLevel(11), the loop variable's final value.
            int level = i;
            var button = MakeButton("Level " + i, msh.levelParent, () => msh.PlayLevel(level));
            // All ten level buttons start locked: they are not interactable, so click ignores them
            // and show marks them as "cannot tap". Each also has a Lock child.
            button.interactable = false;
            Make("Lock", button.gameObject);
        }
        msh.Coins_Text = MakeText("Coins_Text", msh.level_selection);
        MakeButton("Back", msh.level_selection, msh.backButton);
        msh.Rewarded_AD = MakeButton("Rewarded_AD", msh.level_selection, msh.RewardedAD);
        msh.aboutUs_Dialoug = Make("aboutUs_Dialoug", menu, false);
        MakeButton("Close", msh.aboutUs_Dialoug, () => msh.aboutUsDialoug(false));
        msh.loadingScreenObject = Make("loadingScreenObject", menu, false);
    }

    static void Intro()
    {
        var intro = Make("Intro");
        var cutScene = intro.AddComponent<CutSceneScript>();
        cutScene.Outer_House = true;
        cutScene.Cam_Anim = Make("Cam_Anim", intro);
        // The Next button calls LoadNextScene.load on the Intro object and starts hidden. The
        // cut-scene script holds its GameObject.
        cutScene.Next_Objet = MakeButton("Next", intro, intro.AddComponent<LoadNextScene>().load).gameObject;
        cutScene.Next_Objet.SetActive(false);
    }

    static void Gameplay()
    {
        var game = Make("Gameplay");
        var gsh = game.AddComponent<Gameplay_Script_Handler>();
        gsh.env = Make("env", game, false);
        gsh.Coins_Text = MakeText("Coins_Text", game);
        gsh.gp_1 = Make("gp_1", game, false);
        gsh.gp_2 = Make("gp_2", game, false);
        gsh.gp_3 = Make("gp_3", game, false);
        gsh.Tutorial = Make("Tutorial", game, false);
        gsh.loadingScreenObject = Make("loadingScreenObject", game, false);

        // Ten objective strings: index 0 is for level 1 and index 9 for level 10.
        gsh.objectiveText = Enumerable.Range(1, 10).Select(i => "Do the household tasks of level " + i).ToArray();
        gsh.objective_dailoug = Make("objective_dailoug", game, false);
        Make("Title", gsh.objective_dailoug);
        MakeText("Objective", Make("Panel", gsh.objective_dailoug));
        MakeButton("OK", gsh.objective_dailoug, gsh.Ok_dailoug_pressed);

        gsh.pause_dailoug = Make("pause_dailoug", game, false);
        MakeButton("Resume", gsh.pause_dailoug, gsh.resume_game_play);
        MakeButton("Restart", gsh.pause_dailoug, gsh.restart_game_play);
        MakeButton("Home", gsh.pause_dailoug, gsh.home);
        gsh.level_fail = Make("level_fail", game, false);
        MakeButton("Restart", gsh.level_fail, gsh.restart_game_play);
        MakeButton("Home", gsh.level_fail, gsh.home);
        gsh.level_complete = Make("level_complete", game, false);
        Make("Title", gsh.level_complete);
        var coins = MakeText("Coins", Make("Panel", gsh.level_complete));
        coins.gameObject.AddComponent<LetterTyping>().MyText = coins;
        MakeButton("Next", gsh.level_complete, gsh.next_button_pressed);
        gsh.rate_us_dialoug = Make("rate_us_dialoug", game, false);
        MakeButton("Rate us", gsh.rate_us_dialoug, gsh.rateUSButton);
        MakeButton("Not now", gsh.rate_us_dialoug, gsh.not_now_rate);

        gsh.totalLevels_Parent = Make("totalLevels_Parent", game);
        // This inactive Level 0 is created first so that child index matches the level number:
        // child 3 is "Level 3".
        Make("Level 0", gsh.totalLevels_Parent, false);
        for (int i = 1; i <= 10; i++)
        {
            var level = Make("Level " + i, gsh.totalLevels_Parent, false);
            // Level i's spawn point sits at (i, 0, i), for example (4, 0, 4) for level 4.
            Make("Spawn", level).transform.position = new Vector3(i, 0, i);
            var goal = Make("Goal", level);
            // The collider lets "enter Goal" find this object once its level is active. The enter
            // command sends OnTriggerEnter to this same object, which also holds the completion
            // handler.
            goal.AddComponent<BoxCollider>();
            goal.AddComponent<MeshRenderer>();
            goal.AddComponent<LevelCompletehandler>();
        }

        gsh.thirdPersonControl = Make("thirdPersonControl", game, false);
        Make("Buttons", gsh.thirdPersonControl);
        var joystick = Make("Joystick", gsh.thirdPersonControl);
        Make("Background", joystick);
        Make("Handle", joystick);
        Make("InvectorJoystick", joystick).AddComponent<InvectorJoystick>();
        gsh.thirdPersonPlayerCam = Make("thirdPersonPlayerCam", game, false);
        gsh.thirdPersonPlayer_DAD = MakePlayer("thirdPersonPlayer_DAD", game);
        gsh.thirdPersonPlayer_MOM = MakePlayer("thirdPersonPlayer_MOM", game);
        // The maids form an array of two, and each is a separate player object.
        gsh.thirdPersonPlayer_Maid = new[] { MakePlayer("Maid 0", game), MakePlayer("Maid 1", game) };
    }

    public static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // With a null parent the object stays at the scene root.
        if (parent) go.transform.SetParent(parent.transform);
        // Activeness is set after parenting. An active child of an inactive parent stays hidden
        // until that parent is activated.
        go.SetActive(active);
        return go;
    }

    public static Text MakeText(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    public static Button MakeButton(string name, GameObject parent, Action onClick)
    {
        var go = Make(name, parent);
        go.AddComponent<Image>();
        var button = go.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    public static Slider MakeSlider(string name, GameObject parent, Action onValueChanged)
    {
        var slider = Make(name, parent).AddComponent<Slider>();
        // The value is set before the listener is added, so this starting value of 1 calls no
        // handler.
        slider.value = 1;
        slider.onValueChanged.AddListener(onValueChanged);
        return slider;
    }

    public static GameObject MakePlayer(string name, GameObject parent)
    {
        var player = Make(name, parent, false);
        // The enter command looks for this tag and passes the collider added below. While every
        // player is inactive, it has no player to pass.
        player.tag = "Player";
        player.AddComponent<Collider>();
        return player;
    }
}
