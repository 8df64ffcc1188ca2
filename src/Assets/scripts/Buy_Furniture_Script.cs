/*
 * Sells furniture variants for in-game coins saved in PlayerPrefs and keeps the shop buttons in
 * step with what has been bought. Each furniture kind has three parallel arrays, all indexed the
 * same way: the selectable button, a buy overlay and a price tag. Awake rebuilds the unlocked
 * state from saved flags. Each Buy_ method takes an item string, checks the "MyCoins" balance,
 * deducts the price, refreshes the coin label on Gameplay_Script_Handler.gsh, unlocks the entry
 * and saves its flag. Start and RewardedAD work with the shared ad object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buy_Furniture_Script : MonoBehaviour
{
    // bed buying vars
    public Button Rewarded_AD;
    /// <summary>
    /// Unlocking entry i means making Bed[i] interactable and hiding buy_bed[i] and
    /// PriceTag_bed[i]. The same index rule holds for every furniture group below, so the three
    /// arrays of a group must be filled in the same order.
    /// </summary>
    public Button[] Bed;
    public GameObject[] buy_bed;
    public GameObject[] PriceTag_bed;
	public Button[] StudyTable;
	public GameObject[] buy_StudyTable;
	public GameObject[] PriceTag_StudyTable;
	public Button[] SofaSet;
	public GameObject[] buy_SofaSet;
	public GameObject[] PriceTag_SofaSet;
	public Button[] CoffeeTable;
	public GameObject[] buy_CoffeeTable;
	public GameObject[] PriceTag_CoffeeTable;
	public Button[] Cupboard;
	public GameObject[] buy_Cupboard;
	public GameObject[] PriceTag_Cupboard;


    /// <summary>
    /// Shown whenever a purchase is refused for lack of coins; nothing in this class hides it
    /// again.
    /// </summary>
    public GameObject NotEnoughCoins;

    /// <summary>
    /// Restores bought items before any Start runs, so the shop opens with them already unlocked. A
    /// key that was never saved reads as 0 from PlayerPrefs.GetInt, which leaves its entry locked.
    /// </summary>
    void Awake()
    {
        // Saved keys are offset by one from array indices: "BuyBed2" unlocks index 0, "BuyBed3"
        // index 1 and "BuyBed4" index 2.
        if (PlayerPrefs.GetInt("BuyBed2") == 1)
        {
            Bed[0].interactable = true;
            buy_bed[0].SetActive(false);
            PriceTag_bed[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("BuyBed3") == 1)
        {
            Bed[1].interactable = true;
            buy_bed[1].SetActive(false);
            PriceTag_bed[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("BuyBed4") == 1)
        {
            Bed[2].interactable = true;
            buy_bed[2].SetActive(false);
            PriceTag_bed[2].SetActive(false);
        }

		if(PlayerPrefs.GetInt("BuySofa2") == 1)
		{
			SofaSet[0].interactable = true;
			buy_SofaSet [0].SetActive (false);
			PriceTag_SofaSet[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("BuySofa3") == 1)
		{
			SofaSet[1].interactable = true;
			buy_SofaSet [1].SetActive (false);
			PriceTag_SofaSet[1].SetActive(false);
		}

		if(PlayerPrefs.GetInt("BuyCoffee2") == 1)
		{
			CoffeeTable[0].interactable = true;
			buy_CoffeeTable [0].SetActive (false);
			PriceTag_CoffeeTable[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("BuyCoffee3") == 1)
		{
			CoffeeTable[1].interactable = true;
			buy_CoffeeTable [1].SetActive (false);
			PriceTag_CoffeeTable[1].SetActive(false);
		}

		if(PlayerPrefs.GetInt("BuyCupboard2") == 1)
		{
			Cupboard[0].interactable = true;
			buy_Cupboard [0].SetActive (false);
			PriceTag_Cupboard[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("BuyCupboard3") == 1)
		{
			Cupboard[1].interactable = true;
			buy_Cupboard [1].SetActive (false);
			PriceTag_Cupboard[1].SetActive(false);
		}


		// Only one study table entry exists, and it is stored under "BuyStudyTable" with no number
		// suffix.
		if(PlayerPrefs.GetInt("BuyStudyTable") == 1)
		{
			StudyTable[0].interactable = true;
			buy_StudyTable [0].SetActive (false);
			PriceTag_StudyTable[0].SetActive(false);
		}
    }

	// Use this for initialization
	void Start () {

			// The rewarded-ad button is enabled or disabled once, from the ad's availability at
			// start; nothing here updates it later.
			if (ad.ad_instance.Advertisment_Available ()) {
				Rewarded_AD.interactable = true;
			} else {
				Rewarded_AD.interactable = false;
			}

	
	}

    public void Buy_Bed(string item)
    {
        // The click sound is skipped when no sound manager instance exists, so buying still goes
        // ahead without one.
        if (SoundManager_Script._instance != null)
        {
            SoundManager_Script._instance.buttonClickSound();
        }
        // An unrecognised item string falls through every branch and changes nothing apart from
        // the click sound.
        if (item == "bed2")
        {

            // The balance must be at least the price: with 1499 coins "bed2" is refused, while
            // with 1500 it is bought and leaves 0.
            if (PlayerPrefs.GetInt("MyCoins") < 1500)
            {
                NotEnoughCoins.SetActive(true);
            }

            else
            {
                // The deduction reads the key, subtracts the price and writes the result back; the
                // label below re-reads the same key.
                PlayerPrefs.SetInt("MyCoins",PlayerPrefs.GetInt("MyCoins") - 1500);
                if (PlayerPrefs.GetInt("MyCoins") >= 0)
                {
                    // Updates the coin label kept on the shared Gameplay_Script_Handler instance
                    // so the display matches the saved balance.
                    Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
                }
                else
                {
                    Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
                }

                Bed[0].interactable = true;
                buy_bed[0].SetActive(false);
                PriceTag_bed[0].SetActive(false);

                // Saving this flag is what makes Awake unlock the bed on later loads; the coin
                // deduction and the flag are written as separate keys.
                PlayerPrefs.SetInt("BuyBed2", 1);
            }
        }
        else if (item == "bed3")
        {
            // Same steps as "bed2" with price 2500 and index 1; for example, 3000 coins leaves
            // 500.
            if (PlayerPrefs.GetInt("MyCoins")  < 2500)
            {
                NotEnoughCoins.SetActive(true);
            }
            else
            {
                PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") - 2500);
                if (PlayerPrefs.GetInt("MyCoins") >= 0)
                {
                    Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
                }
                else
                {
                    Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
                }
                Bed[1].interactable = true;
                buy_bed[1].SetActive(false);
                PriceTag_bed[1].SetActive(false);

                PlayerPrefs.SetInt("BuyBed3", 1);
            }
        }
        else if (item == "bed4")
        {
            // Price 3500 and index 2: exactly 3500 coins buys it and leaves 0, while 3499 is
            // refused.
            if (PlayerPrefs.GetInt("MyCoins") < 3500)
            {
                NotEnoughCoins.SetActive(true);
            }
            else
            {
                PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") - 3500);
                if (PlayerPrefs.GetInt("MyCoins") >= 0)
                {
                    Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
                }
                else
                {
                    Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
                }

                Bed[2].interactable = true;
                buy_bed[2].SetActive(false);
                PriceTag_bed[2].SetActive(false);

                PlayerPrefs.SetInt("BuyBed4", 1);
            }
        }
    }


	//Sofa Set Buying Starts Here

	public void Buy_SofaSet(string item)
	{
		// Sofa purchases follow the bed steps. "SofaSet_2" costs 1500 and unlocks index 0 under
		// "BuySofa2"; "SofaSet_3" costs 2500 and unlocks index 1 under "BuySofa3".
		if (SoundManager_Script._instance != null)
		{
			SoundManager_Script._instance.buttonClickSound();
		}
		if (item == "SofaSet_2")
		{
			
			if (PlayerPrefs.GetInt("MyCoins")  < 1500)
			{
				NotEnoughCoins.SetActive(true);
			}
			
			else
			{
				PlayerPrefs.SetInt("MyCoins",PlayerPrefs.GetInt("MyCoins") - 1500);
				if (PlayerPrefs.GetInt("MyCoins") >= 0)
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
				}
				else
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
				}
				
				SofaSet[0].interactable = true;
				buy_SofaSet[0].SetActive(false);
				PriceTag_SofaSet[0].SetActive (false);
				PlayerPrefs.SetInt("BuySofa2", 1);
			}
		}

		else if (item == "SofaSet_3")
		{
			// With 2000 coins, "SofaSet_2" would leave 500, but "SofaSet_3" is refused.
			if (PlayerPrefs.GetInt("MyCoins") < 2500)
			{
				NotEnoughCoins.SetActive(true);
			}
			else
			{
				PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") - 2500);
				if (PlayerPrefs.GetInt("MyCoins") >= 0)
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
				}
				else
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
				}
				SofaSet[1].interactable = true;
				buy_SofaSet[1].SetActive(false);
				PriceTag_SofaSet[1].SetActive (false);
				
				PlayerPrefs.SetInt("BuySofa3", 1);
			}
		}
	}

	// Sofa set Buying Ends Here


	//Coffee Table Starts Here

	public void Buy_CoffeeTable(string item)
	{
		// "CoffeeTable_2" costs 1500 and unlocks index 0 under "BuyCoffee2"; "CoffeeTable_3" costs
		// 2500 and unlocks index 1 under "BuyCoffee3".
		if (SoundManager_Script._instance != null)
		{
			SoundManager_Script._instance.buttonClickSound();
		}
		if (item == "CoffeeTable_2")
		{
			
			if (PlayerPrefs.GetInt("MyCoins")  < 1500)
			{
				NotEnoughCoins.SetActive(true);
			}
			
			else
			{
				PlayerPrefs.SetInt("MyCoins",PlayerPrefs.GetInt("MyCoins") - 1500);
				if (PlayerPrefs.GetInt("MyCoins") >= 0)
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
				}
				else
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
				}
				
				CoffeeTable[0].interactable = true;
				buy_CoffeeTable[0].SetActive(false);
				PriceTag_CoffeeTable[0].SetActive (false);
				PlayerPrefs.SetInt("BuyCoffee2", 1);
			}
		}
		
		else if (item == "CoffeeTable_3")
		{
			if (PlayerPrefs.GetInt("MyCoins") < 2500)
			{
				NotEnoughCoins.SetActive(true);
			}
			else
			{
				PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") - 2500);
				if (PlayerPrefs.GetInt("MyCoins") >= 0)
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
				}
				else
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
				}
				CoffeeTable[1].interactable = true;
				buy_CoffeeTable[1].SetActive(false);
				PriceTag_CoffeeTable[1].SetActive (false);
				
				PlayerPrefs.SetInt("BuyCoffee3", 1);
			}
		}
	}

	// Coffee Tablel Ends Here


	//Cupboard Starts Here

	public void Buy_Cupboard(string item)
	{
		// "Cupboard_2" costs 1500 and unlocks index 0 under "BuyCupboard2"; "Cupboard_3" costs
		// 2500 and unlocks index 1 under "BuyCupboard3".
		if (SoundManager_Script._instance != null)
		{
			SoundManager_Script._instance.buttonClickSound();
		}
		if (item == "Cupboard_2")
		{
			
			if (PlayerPrefs.GetInt("MyCoins")  < 1500)
			{
				NotEnoughCoins.SetActive(true);
			}
			
			else
			{
				PlayerPrefs.SetInt("MyCoins",PlayerPrefs.GetInt("MyCoins") - 1500);
				if (PlayerPrefs.GetInt("MyCoins") >= 0)
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
				}
				else
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
				}
				
				Cupboard[0].interactable = true;
				buy_Cupboard[0].SetActive(false);
				PriceTag_Cupboard[0].SetActive (false);
				PlayerPrefs.SetInt("BuyCupboard2", 1);
			}
		}
		
		else if (item == "Cupboard_3")
		{
			if (PlayerPrefs.GetInt("MyCoins") < 2500)
			{
				NotEnoughCoins.SetActive(true);
			}
			else
			{
				PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") - 2500);
				if (PlayerPrefs.GetInt("MyCoins") >= 0)
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
				}
				else
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
				}
				Cupboard[1].interactable = true;
				buy_Cupboard[1].SetActive(false);
				PriceTag_Cupboard[1].SetActive (false);
				
				PlayerPrefs.SetInt("BuyCupboard3", 1);
			}
		}
	}

	//Cupboard Ends Here


	//Study Table Starts Here

	public void Buy_StudyTable(string item)
	{
		// Only "StudyTable" is accepted; it costs 1500, unlocks index 0 and saves "BuyStudyTable".
		if (SoundManager_Script._instance != null)
		{
			SoundManager_Script._instance.buttonClickSound();
		}
		if (item == "StudyTable")
		{
			
			if (PlayerPrefs.GetInt("MyCoins")  < 1500)
			{
				NotEnoughCoins.SetActive(true);
			}
			
			else
			{
				PlayerPrefs.SetInt("MyCoins",PlayerPrefs.GetInt("MyCoins") - 1500);
				if (PlayerPrefs.GetInt("MyCoins") >= 0)
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = PlayerPrefs.GetInt("MyCoins").ToString();
				}
				else
				{
					Gameplay_Script_Handler.gsh.Coins_Text.text = "0";
				}
				
				StudyTable[0].interactable = true;
				buy_StudyTable[0].SetActive(false);
				PriceTag_StudyTable[0].SetActive (false);
				PlayerPrefs.SetInt("BuyStudyTable", 1);
			}
		}
	}
	
	// StudyTable Ends Here



    public void RewardedAD()
    {
		// Plays the click sound and then asks the shared ad object to show a rewarded ad; this
		// method itself changes no coins or flags.
		if (SoundManager_Script._instance != null)
		{
			SoundManager_Script._instance.buttonClickSound();
		}
        ad.ad_instance.showRewardedAd();
    }
}
