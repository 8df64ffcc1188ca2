/*
 * Drives the main menu scene. It shows a timed loading screen, switches between the main menu and
 * the level selection panel, unlocks level buttons from saved progress, and starts the chosen
 * level by loading a scene. Awake keeps the first instance in the static msh and collects the
 * level buttons from levelParent's children, which levelCheck and PlayLevel later index.
 * PlayerPrefs carries state between scenes: a one-shot flag can return the player straight to
 * level selection, the unlock count gates the buttons, and the selected level is saved before the
 * load.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menus_Script_Handler : MonoBehaviour
{

    [Header("************* Main Menu Screen Stuff*************")]

    public GameObject PlayButton;

    [Header("************* Main Menu Screen Stuff*************")]

    public GameObject loadingScreenObject;

    [Header("************* Main Menu Screen Stuff*************")]

    public GameObject main_menu_screen;

    [Header("************* Main Menu Screen Stuff*************")]

    public GameObject level_selection;

    public GameObject aboutUs_Dialoug;

    public GameObject aboutUsButton;
    public string aboutUs_text;
    public Text aboutUs_Text_UI;

    public Text Coins_Text;

    public GameObject[] aboutUsDialoug_InteractiveButtons;

    //**************************************************************************************

    [SerializeField]
    private GameObject[] level;
    /// <summary>
    /// Each child is one level button, in level order. Child index i stands for level number i + 1.
    /// </summary>
    public GameObject levelParent;

    /// <summary>
    /// Copy of the saved unlockLevel value, refreshed on each levelCheck.
    /// </summary>
    public int playerPrefUnlockValue;
    public bool inLevelSelection;
    public bool clearData;

    /// <summary>
    /// Awake sets this only for the first instance; later instances leave it unchanged.
    /// </summary>
    public static Menus_Script_Handler msh;

    public Button Rewarded_AD;

    private void Awake()
    {
        if (!msh)
        {
            msh = this;
        }

        //******** To Ensure that the Game's Ui is Not in Pause ************

        Time.timeScale = 1;
        //******** To Ensure that the Game's Ui is Not in Pause Untill here ************

        level = new GameObject[levelParent.transform.childCount];

        // Rebuilt on every Awake, so the array always matches the current number of children.
        for (int i = 0; i < levelParent.transform.childCount; i++)
        {
            level[i] = levelParent.transform.GetChild(i).gameObject;
        }
    }

    void Start()
    {
        SoundManager_Script._instance.playMusic_Sound(SoundManager_Script._instance.mmSound);
        // The coroutine runs alongside the code below, so the loading screen stays up for 5
        // seconds whichever screen opens underneath it.
        StartCoroutine(loadScreenDisplay());
        //auto redirect to level selection screen
        if (PlayerPrefs.GetInt("LSS_Screen", 0) == 1)//gameplay redirects back to level selection
        {
            level_selection.SetActive(true);
            inLevelSelection = true;
            level_selection_initaliztion();
            // Deleting the key makes the redirect one-shot; the next load of this scene opens on
            // the main menu.
            PlayerPrefs.DeleteKey("LSS_Screen");
        }
        else if (PlayerPrefs.GetInt("GP", 0) == 1)
        {
            // GP is read only here, and only when the redirect flag is not set.
            ad.ad_instance.showDefaultAd();
        }
    }
    IEnumerator loadScreenDisplay()
    {
        loadingScreenObject.SetActive(true);
        yield return new WaitForSeconds(5f);
        loadingScreenObject.SetActive(false);
    }
    private void Update()
    {
        // Escape is also the Android back button, so pressing back quits from any screen.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }


    public void aboutUsDialoug(bool show)
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        if (show)
        {
            aboutUs_Dialoug.SetActive(true);
        }
        else if (!show)
        {
            aboutUs_Dialoug.SetActive(false);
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
    public void moreAppsButton()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        Application.OpenURL("");
    }

    public void playButton()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }

        main_menu_screen.SetActive(false);
        level_selection.SetActive(true);
        inLevelSelection = true;
        level_selection_initaliztion();
    }

    public void level_selection_initaliztion()
    {
        //******** To Ensure that the Game's Ui is Not in Pause ************
        Time.timeScale = 1;
        //******** To Ensure that the Game's Ui is Not in Pause Untill here ************
        Coins_Text.text = PlayerPrefs.GetInt("MyCoins", 0).ToString();
        levelCheck();
    }

    public void levelCheck()
    {
        // Defaults to 1, so the first level is open when no progress has been saved.
        playerPrefUnlockValue = PlayerPrefs.GetInt("unlockLevel", 1);

        // Unlocks the first playerPrefUnlockValue buttons, capped at the array length. For
        // example, unlockLevel 3 with 10 levels hides child 0 and enables buttons 0 to 2, leaving
        // the rest as the scene set them.
        for (int i = 0; i < playerPrefUnlockValue && i < level.Length; i++)
        {
            level[i].transform.GetChild(0).gameObject.SetActive(false);
            level[i].GetComponent<Button>().interactable = true;
        }
        //enable Reward ad button only when an ad is available
        if (ad.ad_instance.Advertisment_Available())
        {
            // The rewarded-ad button is rechecked on every levelCheck and is enabled only when the
            // ad instance reports an ad available.
            Rewarded_AD.interactable = true;
        }
        else
        {
            Rewarded_AD.interactable = false;
        }
    }

    public void PlayLevel(int levelNumber)
    {

        // levelNumber is 1-based. The level counts as unlocked when the button's first child is
        // inactive, as levelCheck leaves it; otherwise the tap does nothing.
        if (!level[levelNumber - 1].transform.GetChild(0).gameObject.activeSelf)
        {
            if (SoundManager_Script._instance != null)
            {
                SoundManager_Script._instance.buttonClickSound();
            }

            // LSS_ADD flips on each level start, so the default ad shows every other start: 0
            // shows the ad and sets 1, and 1 sets it back to 0.
            if (PlayerPrefs.GetInt("LSS_ADD", 0) == 0)
            {
                ad.ad_instance.showDefaultAd();
                PlayerPrefs.SetInt("LSS_ADD", 1);
            }
            else
            {
                PlayerPrefs.SetInt("LSS_ADD", 0);
            }

            loadingScreenObject.SetActive(true);

            // Saved before the scene load so that the selected level number is still available
            // after it.
            PlayerPrefs.SetInt("Selected_level", levelNumber);

            // Loads scene 1 while Intro is 0 or unset, and scene 2 for any other value.
            if (PlayerPrefs.GetInt("Intro", 0) == 0)
            {
                SceneManager.LoadScene(1);
            }
            else
            {
                SceneManager.LoadScene(2);
            }
        }

    }

    public void backButton()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        main_menu_screen.SetActive(true);
        level_selection.SetActive(false);
        inLevelSelection = false;
    }


    public void RewardedAD()
    {
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        ad.ad_instance.showRewardedAd();
    }
}
