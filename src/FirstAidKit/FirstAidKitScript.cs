/*
 * Runs a first-aid mini-game in which the kit button fans its child item buttons out or pulls them
 * back. ClickOnItem accepts items only in the order Cotton, Antiseptic, Bandage. A correct pick
 * animates its treatment object onto the leg, and OnComplete plays the stain animations. A wrong
 * pick runs Fail, which ends the level. The bool flags carry progress between clicks, and the kit
 * button stays locked while a step plays out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FirstAidKitScript : MonoBehaviour {

	[Header("GameObjects For First Aid Kit")]
	public GameObject FirstAidKitButtons;
	public GameObject FirstAidCanvas,Ok;
	public GameObject[] buttonsPosition;

	[Header("GameObjects For Injured Leg")]
	public GameObject[] treatmentPoitions;
	public GameObject[] treatmentObjects;
	public GameObject[] StainObjects;

	[Header("GameObject Failed")]
	public GameObject Failed;

	[Header("Next Task")]
	public GameObject NextTask;
	public GameObject MiniConversation;

	[Header("Other Variables")]
	public bool toggleSettings,Cotton,Antiseptic,Bandage;

	public void clickOnFirstAidKitButton()
	{
		// Child i moves to buttonsPosition[i], so that array needs at least as many entries as the
		// kit has children.
		if (!toggleSettings)
		{
			toggleSettings = true;
			for (int i=0; i < FirstAidKitButtons.transform.childCount; i++)
			{
				FirstAidKitButtons.transform.GetChild(i).gameObject.SetActive(true);
				LeanTween.move(FirstAidKitButtons.transform.GetChild(i).gameObject, buttonsPosition[i].transform.position, 0.3f);
			}
		}
		else
		{
			moveButtonsBack();
		}
	}

	void moveButtonsBack()
	{
		toggleSettings = false;
		for (int i=0; i < FirstAidKitButtons.transform.childCount; i++)
		{
			// Buttons slide back to the kit's position over 0.3 s, but active ones are switched
			// off after 0.1 s, so they vanish partway through the move.
			LeanTween.move(FirstAidKitButtons.transform.GetChild(i).gameObject, FirstAidKitButtons.transform.position, 0.3f);
			if (FirstAidKitButtons.transform.GetChild(i).gameObject.activeSelf) {
				StartCoroutine (doOffObjects (FirstAidKitButtons.transform.GetChild (i).gameObject));
			}
		}
	}

	IEnumerator doOffObjects(GameObject button)
	{
		yield return new WaitForSeconds (0.1f);
		button.SetActive (false);
	}

	public void ClickOnItem (string item) {

		// Each branch checks the exact prior state, so a repeated pick does nothing: a second
		// Antiseptic click with Cotton and Antiseptic both true matches no branch, not even a
		// failure one.
		if (item=="Cotton" && Cotton==false && Antiseptic==false && Bandage==false) {
			Cotton = true;
			// This code treats children 0, 2 and 6 as the Cotton, Antiseptic and Bandage buttons,
			// so the hierarchy order must match.
			FirstAidKitButtons.transform.GetChild (0).GetComponent<Button> ().interactable = false;
			FirstAidKitButtons.GetComponent<Button> ().interactable = false;
			moveButtonsBack ();
			treatmentObjects [0].SetActive(true);
			LeanTween.move (treatmentObjects [0], treatmentPoitions [0].transform.position, 1f);
			LeanTween.scale (treatmentObjects [0], Vector3.zero, 1f);

			StartCoroutine (OnComplete (0));
		} else if(item=="Antiseptic" && Cotton==true && Antiseptic==false && Bandage==false){
			Antiseptic = true;
			FirstAidKitButtons.transform.GetChild (2).GetComponent<Button> ().interactable = false;
			FirstAidKitButtons.GetComponent<Button> ().interactable = false;
			moveButtonsBack ();
			treatmentObjects [1].SetActive(true);
			LeanTween.move (treatmentObjects [1], treatmentPoitions [1].transform.position, 1f);
			LeanTween.scale (treatmentObjects [1], Vector3.zero, 1f);

			StartCoroutine (OnComplete (1));

		} else if(item=="Bandage" && Cotton==true && Antiseptic==true && Bandage==false){
			Bandage = true;
			FirstAidKitButtons.transform.GetChild(6).GetComponent<Button>().interactable = false;
			FirstAidKitButtons.GetComponent<Button>().interactable = false;
			moveButtonsBack ();
			treatmentObjects [2].SetActive(true);
			LeanTween.move (treatmentObjects [2], treatmentPoitions [2].transform.position, 1f);
			LeanTween.scale (treatmentObjects [2], Vector3.zero, 1f);

			StartCoroutine (OnComplete (2));
		}

		else {

			// Out-of-order picks fail: Bandage before both earlier steps, Antiseptic before
			// Cotton, Cotton after a later step, or any item sent as "Other".
			if(item=="Bandage" && (Cotton==false || Antiseptic==false))
			{
				FirstAidKitButtons.transform.GetChild(6).gameObject.SetActive(false);
				moveButtonsBack ();
				FirstAidKitButtons.GetComponent<Button>().interactable= false;
				StartCoroutine(Fail () );
			}
			else if(item=="Antiseptic" && (Cotton==false))
			{
				FirstAidKitButtons.transform.GetChild (2).GetComponent<Button> ().interactable = false;
				moveButtonsBack ();
				FirstAidKitButtons.GetComponent<Button>().interactable= false;
				StartCoroutine(Fail () );
			}
			else if(item=="Cotton" && (Antiseptic==true || Bandage==true))
			{
				FirstAidKitButtons.transform.GetChild (2).GetComponent<Button> ().interactable = false;
				moveButtonsBack ();
				FirstAidKitButtons.GetComponent<Button>().interactable= false;
				StartCoroutine(Fail () );
			}

			else if(item=="Other")
			{
				moveButtonsBack ();
				FirstAidKitButtons.GetComponent<Button>().interactable= false;
				StartCoroutine(Fail () );
			}
		}
	}

	IEnumerator OnComplete(int num)
	{
		yield return new WaitForSeconds (1f);
		// For steps 0 and 1 the timing is 1 s, then 2 s before the stain animation, then 4 s
		// before the point hides, so the kit button returns after 7 s.
		treatmentPoitions [num].SetActive (true);

		if(num==0)
		{
			yield return new WaitForSeconds (2f);
			StainObjects [0].GetComponent<Animation> ().Play ();
			yield return new WaitForSeconds(4f);
			treatmentPoitions[num].SetActive(false);

		}
		else if(num==1)
		{
			yield return new WaitForSeconds (2f);
			StainObjects [1].GetComponent<Animation> ().Play ();
			yield return new WaitForSeconds(4f);
			StainObjects [0].SetActive(false);
			treatmentPoitions[num].SetActive(false);
		}
		else if(num==2)
		{
			// The last step skips the re-enable at the end, leaving the kit locked and OK as the
			// only way on.
			StainObjects [1].SetActive (false);
			FirstAidKitButtons.GetComponent<Button> ().interactable = false;
			Ok.SetActive (true);
			yield break;

		}

		FirstAidKitButtons.GetComponent<Button>().interactable= true;
	}

	IEnumerator Fail(){
		// The failure panel shows for 3 s before the canvas closes and the shared gameplay
		// handler's level-fail call runs.
		Failed.SetActive (true);
		yield return new WaitForSeconds (3f);
		FirstAidCanvas.SetActive (false);
		Gameplay_Script_Handler.gsh.level_fail_dailoug ();
	}

	public void OK()
	{
		NextTask.SetActive (true);
		MiniConversation.SetActive (true);
		FirstAidCanvas.SetActive (false);
	}
}
