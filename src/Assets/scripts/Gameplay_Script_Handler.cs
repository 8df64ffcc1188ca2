/*
 * Runs a gameplay scene. Awake collects the level objects, enables the one picked by the
 * "Selected_level" pref, places the matching character and turns on the joystick. After a 2 s
 * loading screen it types out the objective. Trigger scripts reach the instance through gsh to end
 * a level. Pause, fail and complete each near-freeze time after a short delay, and only the first
 * of fail or complete takes effect. Progress and coins live in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Gameplay_Script_Handler : MonoBehaviour {
    /////////////////////// COINS////////////////
    public Text  Coins_Text;

    public GameObject objective_dailoug;
    public GameObject Tutorial;
    public GameObject small_dailoug;
    public GameObject secObjective_dailoug;
    public string[] objectiveText ;

    public Material day_skybox, night_skybox;
    public GameObject gp_1, gp_2, gp_3;
    public GameObject loadingScreenObject;

    public GameObject  pause_dailoug;
    public GameObject  level_fail ;
    public GameObject  level_complete ;

    /// <summary>
    /// Rebuilt in Awake from the children of totalLevels_Parent in hierarchy order; level N enables
    /// child N, so child 0 is never chosen by a level number of 1 or more.
    /// </summary>
    [SerializeField]
    GameObject[] totalLevels;
    public GameObject totalLevels_Parent;

    /// <summary>
    /// Set by whichever of level_fail_dailoug or CompleteLevel gets past its check first; the other
    /// then does nothing, so only one outcome happens per scene load.
    /// </summary>
    public bool level_complete_or_fail_event;
    public bool displayAdsOnce;

    /// <summary>
    /// Inspector toggles polled in Update: setting one true opens the complete or fail dialog once
    /// and clears the toggle again.
    /// </summary>
    public bool level_complete_test, level_fail_test;

    public GameObject rate_us_dialoug;
    public int selectedLevel_Prefs;
    public int unlockedLevel_Prefs;
    public int levelTasks;

    public GameObject thirdPersonControl;
    public GameObject thirdPersonPlayerCam;
    public GameObject thirdPersonPlayer_MOM;
    public GameObject thirdPersonPlayer_DAD;
    public GameObject[] thirdPersonPlayer_Maid;

    /// <summary>
    /// Holds the first instance whose Awake runs; LevelCompletehandler calls level_complete_dailoug
    /// through it.
    /// </summary>
    public static Gameplay_Script_Handler gsh;
    public GameObject env;
    
    
    void Awake()
    {
        env.SetActive(true);
        if (!gsh)
            gsh = this;

        PlayerPrefs.SetInt("GP", 1);
        Coins_Text.text = PlayerPrefs.GetInt("MyCoins", 0).ToString();
      
        totalLevels = new GameObject[totalLevels_Parent.transform.childCount];
        for (int a = 0; a < totalLevels_Parent.transform.childCount; a++)
        {
            totalLevels[a] = totalLevels_Parent.transform.GetChild(a).gameObject;
        }

      
        // The sound manager instance may be null, so each use of it in this class is null-checked
        // first.
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.playMusic_Sound(SoundManager_Script._instance.gpSound);
            SoundManager_Script._instance.GetComponent<AudioListener>().enabled = true;
        }

        selectedLevel_Prefs = PlayerPrefs.GetInt("Selected_level", 1);
        if (selectedLevel_Prefs == 1)
        {
            Tutorial.SetActive(true);
        }
        else
        {
            Tutorial.SetActive(false);
        }

        // Resets any near-zero time scale left over from a pause or end screen, since the
        // coroutine waits here use scaled time.
        Time.timeScale = 1.0f;

        if (selectedLevel_Prefs <= totalLevels.Length)
        {
            loadNextLevel(selectedLevel_Prefs);
        }

        StartCoroutine(loadScreenDisplay());
    }

    IEnumerator loadScreenDisplay()
    {
        loadingScreenObject.SetActive(true);
        yield return new WaitForSeconds(2f);
        loadingScreenObject.SetActive(false);
        initializeObjective_Text();
    }

    /// <summary>
    /// Enables the level object and moves one character to that level's child 0 position and
    /// rotation. Levels 1, 4 and 6 use DAD, level 5 uses the maid picked by the "Maid" pref, and
    /// every other level uses MOM. The camera and controls are then switched on. Example: level 3
    /// activates totalLevels[3] and places MOM there.
    /// </summary>
    void loadNextLevel(int levelNumber)
    {
        totalLevels[levelNumber].SetActive(true);
        if (selectedLevel_Prefs == 1 || selectedLevel_Prefs == 4 || selectedLevel_Prefs == 6)
        {
            thirdPersonPlayer_DAD.SetActive(true);
            thirdPersonPlayerCam.SetActive(true);
            thirdPersonPlayer_DAD.transform.position = totalLevels[selectedLevel_Prefs].transform.GetChild(0).position;
            thirdPersonPlayer_DAD.transform.rotation = totalLevels[selectedLevel_Prefs].transform.GetChild(0).rotation;
        }
        else if(selectedLevel_Prefs == 5)
        {
            // Only pref values 0 and 1 place a maid; with any other value no character is
            // activated here, though the controls are still enabled.
            if (PlayerPrefs.GetInt("Maid", 0) == 0)
            {
                thirdPersonPlayer_Maid[0].SetActive(true);
                thirdPersonPlayerCam.SetActive(true);
                thirdPersonPlayer_Maid[0].transform.position = totalLevels[selectedLevel_Prefs].transform.GetChild(0).position;
                thirdPersonPlayer_Maid[0].transform.rotation = totalLevels[selectedLevel_Prefs].transform.GetChild(0).rotation;
            }
            else if(PlayerPrefs.GetInt("Maid", 0) == 1)
            {
                thirdPersonPlayer_Maid[1].SetActive(true);
                thirdPersonPlayerCam.SetActive(true);
                thirdPersonPlayer_Maid[1].transform.position = totalLevels[selectedLevel_Prefs].transform.GetChild(0).position;
                thirdPersonPlayer_Maid[1].transform.rotation = totalLevels[selectedLevel_Prefs].transform.GetChild(0).rotation;
            }
        }
        else
        {
            thirdPersonPlayer_MOM.SetActive(true);
            thirdPersonPlayerCam.SetActive(true);
            thirdPersonPlayer_MOM.transform.position = totalLevels[selectedLevel_Prefs].transform.GetChild(0).position;
            thirdPersonPlayer_MOM.transform.rotation = totalLevels[selectedLevel_Prefs].transform.GetChild(0).rotation;
        }
        loadThirdPersonControls();
    }

    public void loadThirdPersonControls()
    {
        // The joystick sits at child 2 of child 1 of thirdPersonControl; clearing stopMovement
        // before activating the controls lets the player move as soon as they appear.
        thirdPersonControl.transform.GetChild(1).GetChild(2).GetComponent<InvectorJoystick>().stopMovement = false;
        thirdPersonControl.SetActive(true);
    }
    public void hideAllControls()
    {
        // Freezes joystick input and hides the gp_3 button group while leaving the control object
        // itself active.
        thirdPersonControl.transform.GetChild(1).GetChild(2).GetComponent<InvectorJoystick>().stopMovement = true;
        gp_3.SetActive(false);
    }
    public void showAllControls()
    {
       
        if (thirdPersonControl)
        {
            thirdPersonControl.transform.GetChild(1).GetChild(2).GetComponent<InvectorJoystick>().stopMovement = true;
        }
        gp_3.SetActive(false);
    }

    void initializeObjective_Text()
    {
        // objectiveText is 0-based while levels start at 1, so level 1 shows objectiveText[0]; the
        // text goes into the first child of the dialog's second child.
        objective_text(objectiveText[selectedLevel_Prefs - 1], objective_dailoug.transform.GetChild(1).GetChild(0).GetComponent<Text>());
        objective_dailoug.SetActive(true);
    }

    void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pause_game_play();
        }


        if (level_complete_test)
        {
            level_complete_test = false;
            level_complete_dailoug(1f);
        }

        if (level_fail_test)
        {
            level_fail_test = false;
            level_fail_dailoug();
        }

    }

    public void rateUSButton()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.PelviRix.virtual.happyfamily.ultimate.home.adventure.games");
    }

    /*gameplay buttons handler*/
    public void hide_all_game_play_buttons()
    {
    }

    public void show_all_game_play_buttons()
    {
        gp_1.SetActive(true);
        gp_2.SetActive(true);
        gp_3.SetActive(true);

    }




    /*typing effects methods*/



    void objective_text(string objective, Text textfield)
    {
        textfield.text = null;
        StartCoroutine(StartTextAnimation(objective, textfield));
    }

    IEnumerator StartTextAnimation(string objective, Text textfield)
    {
        // Adds one character every 0.08 s of scaled time, so a 50-character objective takes about
        // 4 s; the field is cleared first because this appends.
        for (int i = 0; i < objective.Length; i++)
        {
            textfield.text += objective[i];
            yield return new WaitForSeconds(0.08f);
        }

    }


    public void Ok_dailoug_pressed()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        objective_dailoug.SetActive(false);
        // The gameplay buttons come back 2 s after the objective is dismissed.
        StartCoroutine(disable_game_play_buttons_on_start(2.0f));
    }
    IEnumerator disable_game_play_buttons_on_start(float disable_time)
    {
        yield return new WaitForSeconds(disable_time);
        show_all_game_play_buttons();
    }



    /*gameplay button handelers*/
    public void pause_game_play()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
            SoundManager_Script._instance.gp_Sound_Stop();
        }
        StartCoroutine(delayedTimeScaler_Pause());
        pause_dailoug.SetActive(true);


    }
    IEnumerator delayedTimeScaler_Pause()
    {
        yield return new WaitForSeconds(0.5f);
        // If the pause dialog was closed during the 0.5 s wait, the ad and the time freeze are
        // skipped, so a quick resume doesn't leave the game frozen.
        if (!pause_dailoug.activeSelf) yield break;
        ad.ad_instance.showDefaultAd();

        // Uses a tiny scale rather than zero: at 0.0001 a 1 s WaitForSeconds would take 10,000
        // real seconds, so gameplay and scaled coroutines effectively stop.
        Time.timeScale = 0.0001f;
    }

    public void resume_game_play()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
            SoundManager_Script._instance.gp_Sound_Resume();
        }
        if (!thirdPersonPlayer_MOM.activeInHierarchy)
        {
            show_all_game_play_buttons();
        }
        Time.timeScale = 1.0f;
        pause_dailoug.SetActive(false);


    }

    public void restart_game_play()
    {
        // stopMovement is cleared and the time scale restored before the current scene reloads and
        // starts over from Awake.
        thirdPersonControl.transform.GetChild(1).GetChild(2).GetComponent<InvectorJoystick>().stopMovement = false;
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }

        Time.timeScale = 1.0f;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void home()
    {
        thirdPersonControl.transform.GetChild(1).GetChild(2).GetComponent<InvectorJoystick>().stopMovement = false;
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        Time.timeScale = 1.0f;
        SceneManager.LoadScene(0);

    }

    public void not_now_rate()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }

        // Declining the rating prompt falls through to the normal level-complete dialog.
        rate_us_dialoug.SetActive(false);
        level_complete.SetActive(true);
    }



    public void level_fail_dailoug()
    {
        // A second fail, or a fail after completion has already begun, returns here without
        // effect.
        if (!level_complete_or_fail_event)
        {
            level_complete_or_fail_event = true;
            if (SoundManager_Script._instance != null)
            {
                SoundManager_Script._instance.gp_Sound_Stop();
                SoundManager_Script._instance.levelFail_Or_CompleteSound(SoundManager_Script._instance.levelFail);
            }

            Handheld.Vibrate();
            level_fail.SetActive(true);
            // Hides the active level object behind the fail dialog and disables the sound
            // manager's AudioListener.
            totalLevels[selectedLevel_Prefs].SetActive(false);
            if (SoundManager_Script._instance != null)
            {
                SoundManager_Script._instance.GetComponent<AudioListener>().enabled = false;
            }
            StartCoroutine(delayedTimeScaler_CompleteFail());
        }
    }

    public void level_complete_dailoug(float delay)
    {
        StartCoroutine(CompleteLevel(delay));
    }

    IEnumerator CompleteLevel(float delay)
    {
        // The flag is checked only after the delay, so a fail during the wait wins and this call
        // then does nothing.
        yield return new WaitForSeconds(delay);

        if (!level_complete_or_fail_event)
        {
            level_complete_or_fail_event = true;
            // Unlocks the next level only when the played level is the newest unlocked one: with
            // unlockLevel 3, finishing level 3 sets it to 4, while replaying level 2 leaves it at
            // 3.
            if (PlayerPrefs.GetInt("Selected_level", 1) == PlayerPrefs.GetInt("unlockLevel", 1))
            {
                PlayerPrefs.SetInt("unlockLevel", PlayerPrefs.GetInt("unlockLevel", 1) + 1);
                unlockedLevel_Prefs = PlayerPrefs.GetInt("unlockLevel", 1);
            }

            Handheld.Vibrate();
            if (SoundManager_Script._instance != null)
            {
                SoundManager_Script._instance.gp_Sound_Stop();
                SoundManager_Script._instance.levelFail_Or_CompleteSound(SoundManager_Script._instance.levelComplete);
            }
            // At level 10 the rate prompt is shown once ever, tracked by "rateDialoug_show";
            // otherwise the complete dialog appears directly.
            if (PlayerPrefs.GetInt("Selected_level", 1) == 10 && PlayerPrefs.GetInt("rateDialoug_show") != 1)
            {

                PlayerPrefs.SetInt("rateDialoug_show", 1);
                rate_us_dialoug.SetActive(true);


            }
            else
            {
                rate_us_dialoug.SetActive(false);
                level_complete.SetActive(true);
            }
            // Each completion adds 2000 coins, and the same amount is passed to the complete
            // dialog's LetterTyping component when it has one.
            PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins", 0) + 2000);
            if (level_complete.transform.GetChild(1).GetChild(0).GetComponent<LetterTyping>())
            {
                level_complete.transform.GetChild(1).GetChild(0).GetComponent<LetterTyping>().startPrinting(2000);
            }

            if (SoundManager_Script._instance != null)
            {
                SoundManager_Script._instance.GetComponent<AudioListener>().enabled = false;
            }
            totalLevels[selectedLevel_Prefs].SetActive(false);
            StartCoroutine(delayedTimeScaler_CompleteFail());
        }
        StopCoroutine(CompleteLevel(delay));

    }
    IEnumerator delayedTimeScaler_CompleteFail()
    {
        // This 1 s wait runs at normal speed because the time scale is lowered to 1e-7 only after
        // it.
        yield return new WaitForSeconds(1f);
        ad.ad_instance.showDefaultAd();
        Time.timeScale = 0.0000001f;
    }

    public void next_button_pressed()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
            SoundManager_Script._instance.Stop_levelFail_Or_CompleteSound();
        }
        // With 7 level objects, levels 1 to 5 raise the "Selected_level" pref and store
        // "LSS_Screen" 1. At level 6, 7 < 7 fails, so only "LSS_Screen" 0 is stored. Both paths
        // load scene 0.
        if (selectedLevel_Prefs + 1 < totalLevels.Length)
        {

            PlayerPrefs.SetInt("Selected_level", PlayerPrefs.GetInt("Selected_level", 1) + 1);
            selectedLevel_Prefs = PlayerPrefs.GetInt("Selected_level", 1);
            PlayerPrefs.SetInt("LSS_Screen", 1);
            SceneManager.LoadScene(0);
        }
        else
        {
            PlayerPrefs.SetInt("LSS_Screen", 0);
            SceneManager.LoadScene(0);

        }

    }

}
