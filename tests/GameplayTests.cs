/*
 * Plays the gameplay scene from the menu through typed commands, then checks which player and UI
 * objects are active, the PlayerPrefs values written on completion, and the time scale. Level sets
 * the unlock, maid and intro prefs after Game.Play has built scene 0 and before the clicks, so the
 * menu clicks see them. Timings are checked on both sides of a threshold, e.g. 1.9 s and then 2.1
 * s, to pin down when a dialog appears.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
    // Plays the level from the menu, past the intro.
    public static Gameplay_Script_Handler Level(int level, int unlocked = 10, int maid = 0)
    {
        Game.Play();
        PlayerPrefs.SetInt("Maid", maid);
        PlayerPrefs.SetInt("Intro", 1);
        PlayerPrefs.SetInt("unlockLevel", unlocked);
        // Level 1 is not reached through the Level helper with unlocked below 1, so each test
        // passes an unlocked count of at least the level it plays.
        Game.Run("click Play", "click Level " + level);
        return Gameplay_Script_Handler.gsh;
    }

    [Fact]
    public void Level_1_puts_dad_at_the_spawn_point_then_types_the_objective_and_ok_shows_the_buttons()
    {
        var gsh = Level(1);
        Assert.True(gsh.env.activeSelf);
        Assert.NotNull(Game.Active("Level 1"));
        Assert.Null(Game.Active("Level 2"));
        Assert.True(gsh.thirdPersonPlayer_DAD.activeSelf);
        Assert.False(gsh.thirdPersonPlayer_MOM.activeSelf);
        // Each test expects level n's spawn at (n, 0, n), so level 1 spawns at (1, 0, 1).
        Assert.Equal(new Vector3(1, 0, 1), gsh.thirdPersonPlayer_DAD.transform.position);
        Assert.True(gsh.thirdPersonPlayerCam.activeSelf && gsh.thirdPersonControl.activeSelf);
        Assert.False(Commands.Find<InvectorJoystick>("InvectorJoystick").stopMovement);
        Assert.True(gsh.Tutorial.activeSelf);
        Assert.NotNull(Game.Active("loadingScreenObject"));

        // After 2.3 s the objective is only partly typed: it is a non-empty prefix of
        // objectiveText[0], not the whole text.
        Game.Run("wait 2", "wait 0.3");
        Assert.Null(Game.Active("loadingScreenObject"));
        var objective = Game.Active("Objective").GetComponent<Text>().text;
        Assert.NotEmpty(objective);
        Assert.StartsWith(objective, gsh.objectiveText[0]);
        Assert.NotEqual(gsh.objectiveText[0], objective);
        Game.Run("wait 3");
        Assert.Equal(gsh.objectiveText[0], Game.Active("Objective").GetComponent<Text>().text);

        // The gameplay buttons stay hidden until 1.9 s after OK and are shown by 2.1 s.
        Game.Run("click OK", "wait 1.9");
        Assert.Null(Game.Active("objective_dailoug"));
        Assert.False(gsh.gp_1.activeSelf);
        Game.Run("wait 0.2");
        Assert.True(gsh.gp_1.activeSelf && gsh.gp_2.activeSelf && gsh.gp_3.activeSelf);
    }

    [Theory]
    [InlineData(2, 0, "thirdPersonPlayer_MOM")]
    [InlineData(4, 0, "thirdPersonPlayer_DAD")]
    [InlineData(5, 0, "Maid 0")]
    [InlineData(5, 1, "Maid 1")]
    public void Each_level_is_played_by_its_family_member_without_the_tutorial(int level, int maid, string player)
    {
        var gsh = Level(level, 10, maid);
        var players = new[] { gsh.thirdPersonPlayer_DAD, gsh.thirdPersonPlayer_MOM, gsh.thirdPersonPlayer_Maid[0], gsh.thirdPersonPlayer_Maid[1] };
        // Exactly one of the four players may be active. The maid pref picks Maid 0 or Maid 1 on
        // level 5.
        Assert.Equal(new[] { player }, players.Where(p => p.activeSelf).Select(p => p.name));
        Assert.Equal(new Vector3(level, 0, level), Game.Active(player).transform.position);
        Assert.False(gsh.Tutorial.activeSelf);
    }

    [Fact]
    public void Escape_pauses_and_resume_restart_and_home_work()
    {
        var output = Game.Output();
        Level(2);
        Game.Run("back");
        Assert.NotNull(Game.Active("pause_dailoug"));
        Assert.False(MenuTests.Sound(0).isPlaying);
        // Time.timeScale is still 1 on the frame after back and drops to 0.0001 only after the
        // pause delay of 0.5 s.
        Assert.Equal(1, Time.timeScale);
        Game.Run("wait 0.5");
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.Contains("ad: no default ad to show", output.ToString());

        Game.Run("click Resume");
        Assert.Null(Game.Active("pause_dailoug"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(MenuTests.Sound(0).isPlaying);
        Game.Run("back", "click Resume", "wait 1");
        Assert.Equal(1, Time.timeScale);

        var gsh = Gameplay_Script_Handler.gsh;
        Game.Run("back", "click Restart");
        // Restart reloads the scene, so a new handler instance replaces the static gsh while the
        // build index stays 2.
        Assert.NotSame(gsh, Gameplay_Script_Handler.gsh);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Game.Run("back", "click Home");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Game.Active("main_menu_screen"));
    }

    [Fact]
    public void Walking_into_the_goal_completes_the_level_and_next_returns_to_level_selection()
    {
        Level(1, 1);
        Game.Run("click OK", "enter Goal", "wait 1.9");
        Assert.Null(Game.Active("level_complete"));
        Game.Run("wait 0.2");
        Assert.NotNull(Game.Active("level_complete"));
        Assert.Null(Game.Active("Level 1"));
        Assert.False(Gameplay_Script_Handler.gsh.gp_2.activeSelf);
        // With unlocked at 1, finishing level 1 raises unlockLevel to 2 and pays 2000 coins into
        // MyCoins, which starts at 0 after Reset.
        Assert.Equal(2, PlayerPrefs.GetInt("unlockLevel"));
        Assert.Equal(2000, PlayerPrefs.GetInt("MyCoins"));
        Assert.Equal("levelComplete", MenuTests.Sound(3).clip.name);
        Game.Run("wait 0.5");
        Assert.StartsWith("+", Game.Active("Coins").GetComponent<Text>().text);
        Game.Run("wait 1");
        // A second later the game is paused again, with a time scale below 0.001.
        Assert.True(Time.timeScale < 0.001f);

        Game.Run("click Next");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Game.Active("level_selection"));
        Assert.Equal("2000", Game.Active("Coins_Text").GetComponent<Text>().text);
        Assert.True(Commands.Find<Button>("Level 2").interactable);
        Assert.Equal(2, PlayerPrefs.GetInt("Selected_level"));
    }

    [Fact]
    public void Replaying_an_older_level_unlocks_nothing_more()
    {
        Level(1, 3);
        Game.Run("enter Goal", "wait 2.1");
        // With unlocked at 3, finishing level 1 leaves it at 3, but the 2000 coins are still paid.
        Assert.Equal(3, PlayerPrefs.GetInt("unlockLevel"));
        Assert.Equal(2000, PlayerPrefs.GetInt("MyCoins"));
    }

    [Fact]
    public void Level_10_asks_for_a_rating_once_and_next_goes_to_the_main_menu()
    {
        Level(10);
        Game.Run("enter Goal", "wait 2.1");
        Assert.NotNull(Game.Active("rate_us_dialoug"));
        Assert.Null(Game.Active("level_complete"));
        Game.Run("click Not now");
        Assert.NotNull(Game.Active("level_complete"));
        Game.Run("click Next");
        Assert.NotNull(Game.Active("main_menu_screen"));
        Assert.Null(Game.Active("level_selection"));

        // Intro is set again so the replay from the menu skips the intro, as the Level helper
        // does.
        PlayerPrefs.SetInt("Intro", 1);
        Game.Run("click Play", "click Level 10", "enter Goal", "wait 2.1");
        // The second completion of level 10 goes straight to level_complete with no rating dialog.
        Assert.Null(Game.Active("rate_us_dialoug"));
        Assert.NotNull(Game.Active("level_complete"));
    }

    [Fact]
    public void Level_fail_shows_the_fail_dialog_once()
    {
        var gsh = Level(3);
        gsh.level_fail_dailoug();
        Assert.NotNull(Game.Active("level_fail"));
        Assert.Null(Game.Active("Level 3"));
        Assert.Equal("levelFail", MenuTests.Sound(3).clip.name);
        Assert.False(SoundManager_Script._instance.GetComponent<AudioListener>().enabled);

        // After a fail, a completion call shows no dialog and leaves unlockLevel at the 10 set by
        // Level.
        gsh.level_complete_dailoug(0);
        Game.Run("wait 0");
        Assert.Null(Game.Active("level_complete"));
        Assert.Equal(10, PlayerPrefs.GetInt("unlockLevel"));
        Game.Run("click Restart");
        Assert.NotNull(Game.Active("Level 3"));
    }
}
