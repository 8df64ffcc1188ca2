/*
 * xUnit tests drive the menu, sound and intro scenes through Game.Play and Game.Run command
 * strings such as "click Play" or "wait 5". They then check active objects, the active scene's
 * build index, PlayerPrefs keys and the audio sources of the SoundManager_Script singleton. All
 * tests share PlayerPrefs and that singleton, so each test sets the prefs it depends on, such as
 * Intro or unlockLevel, just before the step that reads them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// As the assertions read them, child 0 of the sound manager carries the music clip (mmSound on
    /// the menu, gpSound in gameplay) and child 2 the button click; the other test classes reuse
    /// this helper.
    /// </summary>
    public static AudioSource Sound(int child) => SoundManager_Script._instance.transform.GetChild(child).GetComponent<AudioSource>();

    static int Scene => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void Main_menu_shows_the_unlocked_levels_and_starts_the_intro_the_first_time()
    {
        var output = Game.Output();
        Game.Play();
        Assert.NotNull(Game.Active("loadingScreenObject"));
        Assert.Equal("mmSound", Sound(0).clip.name);
        // The loading screen must be shown on start and gone after five seconds.
        Game.Run("wait 5");
        Assert.Null(Game.Active("loadingScreenObject"));

        Game.Run("click About");
        Assert.NotNull(Game.Active("aboutUs_Dialoug"));
        // Rate us and More apps are checked only through the Application.OpenURL lines they write
        // to the captured output.
        Game.Run("click Close", "click Rate us", "click More apps");
        Assert.Null(Game.Active("aboutUs_Dialoug"));
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.PelviRix.virtual.happyfamily", output.ToString());
        Assert.Contains("Application.OpenURL \n", output.ToString());

        // With unlockLevel 2, level 2 is enabled with its first child hidden, level 3 stays
        // disabled, and clicking level 3 leaves scene 0 active.
        PlayerPrefs.SetInt("MyCoins", 4000);
        PlayerPrefs.SetInt("unlockLevel", 2);
        Game.Run("click Play");
        Assert.Null(Game.Active("main_menu_screen"));
        Assert.Equal("4000", Game.Active("Coins_Text").GetComponent<Text>().text);
        Assert.True(Commands.Find<Button>("Level 2").interactable);
        Assert.False(Game.Active("Level 2").transform.GetChild(0).gameObject.activeSelf);
        Assert.False(Commands.Find<Button>("Level 3").interactable);
        Assert.False(Commands.Find<Button>("Rewarded_AD").interactable);
        Game.Run("click Level 3");
        Assert.Equal(0, Scene);

        Game.Run("click Back");
        Assert.NotNull(Game.Active("main_menu_screen"));
        Assert.Null(Game.Active("level_selection"));

        // The first choice of level 2 saves Selected_level 2 and loads scene 1 rather than
        // gameplay.
        Game.Run("click Play", "click Level 2");
        Assert.Equal(1, Scene);
        Assert.Equal(2, PlayerPrefs.GetInt("Selected_level"));

        Game.Play();
        // Once Intro is 1, choosing a level skips scene 1 and loads scene 2 directly.
        PlayerPrefs.SetInt("Intro", 1);
        Game.Run("click Play", "click Level 1");
        Assert.Equal(2, Scene);

        // The back command on the main menu quits, which is seen through Engine.quit.
        Game.Play("back");
        Assert.True(Engine.quit);
    }
}

public class SoundTests
{
    [Fact]
    public void One_sound_manager_plays_through_the_scenes_and_the_sliders_save_the_volumes()
    {
        // Each slider writes its value straight to the live volume (AudioListener or the music
        // source) and saves it under savedVolume or savedMusicVolume.
        Game.Play("slide volumeSilder 0.5", "slide musicSilder 0.25");
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("savedVolume"));
        Assert.Equal(0.25f, MenuTests.Sound(0).volume);
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("savedMusicVolume"));

        var manager = SoundManager_Script._instance;
        Game.Run("click Play");
        Assert.Equal("buttonClick", MenuTests.Sound(2).clip.name);
        Assert.True(MenuTests.Sound(2).isPlaying);
        PlayerPrefs.SetInt("Intro", 1);
        Game.Run("click Level 1");
        Assert.Equal("gpSound", MenuTests.Sound(0).clip.name);
        Assert.True(MenuTests.Sound(0).isPlaying);
        // Going home from gameplay must keep the same manager and only one SoundManager root
        // object, with the music back on mmSound at the saved 0.25.
        Game.Run("back", "click Home");
        Assert.Same(manager, SoundManager_Script._instance);
        Assert.Single(SceneManager.GetActiveScene().GetRootGameObjects(), g => g.name == "SoundManager");
        Assert.Equal("mmSound", MenuTests.Sound(0).clip.name);
        Assert.Equal(0.25f, MenuTests.Sound(0).volume);
    }
}

public class IntroTests
{
    [Fact]
    public void Splash_plays_the_flagged_movie_then_loads_scene_1()
    {
        Game.Play();
        var output = Game.Output();
        var splash = Scenes.Make("Splash").AddComponent<SplashVideo>();
        // With both splash flags set, only the PELDERIX movie plays before scene 1 loads.
        splash.pelderixSplash = splash.titanSplash = true;
        Game.Run("wait 0");
        Assert.Equal("Handheld.PlayFullScreenMovie PELDERIX.mp4\n", output.ToString());
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Cut_scene_shows_next_after_3_s_and_next_loads_gameplay()
    {
        // Next is still hidden at 2.9 s; by 3.1 s the camera animation object is gone and Next can
        // be clicked, which sets Intro to 1 and loads scene 2.
        Game.Play("click Play", "click Level 1", "wait 2.9");
        Assert.Null(Game.Active("Next"));
        Game.Run("wait 0.2");
        Assert.Null(Game.Active("Cam_Anim"));
        Game.Run("click Next");
        Assert.Equal(1, PlayerPrefs.GetInt("Intro"));
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Inner_house_cut_scene_waits_5_s()
    {
        Game.Reset();
        var cutScene = Scenes.Make("CutScene").AddComponent<CutSceneScript>();
        // Inner_House moves the wait before Next from three to five seconds, so Next is hidden at
        // 4.9 s and shown, with Cam_Anim off, at 5.1 s.
        cutScene.Inner_House = true;
        cutScene.Cam_Anim = Scenes.Make("Cam_Anim");
        cutScene.Next_Objet = Scenes.Make("Next", null, false);
        Game.Run("wait 4.9");
        Assert.False(cutScene.Next_Objet.activeSelf);
        Game.Run("wait 0.2");
        Assert.True(cutScene.Next_Objet.activeSelf);
        Assert.False(cutScene.Cam_Anim.activeSelf);
    }
}
