/*
 * Drives a two-profile hiring screen: Next and Prev swap which profile and arrow are shown, and
 * Hire_Maid stores the pick under the "Maid" pref, which MaidTasking and Mini_Conversation_Maid
 * read back.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaidSelectionCanvas : MonoBehaviour {

	public GameObject NextTrigger,MaidSelection_Canvas,NextButton,PrevButton;
	public GameObject Maid1_Profile,Maid2_Profile;
	public GameObject[] Maid;


	public void NextClicked()
	{
		Maid2_Profile.SetActive (true);
		Maid1_Profile.SetActive (false);
		PrevButton.SetActive (true);
		NextButton.SetActive (false);
	}

	public void PrevClicked()
	{
		Maid1_Profile.SetActive (true);
		Maid2_Profile.SetActive (false);
		NextButton.SetActive (true);
		PrevButton.SetActive (false);
	}


	public void Hire_Maid(int maid)
	{

		if (maid == 0) {

			PlayerPrefs.SetInt ("Maid", 0);

		} else if (maid == 1) {
			PlayerPrefs.SetInt ("Maid", 1);
		} 
		// Any other value saves nothing but still advances.
		NextTrigger.SetActive (true);
		MaidSelection_Canvas.SetActive (false);

	}
}
