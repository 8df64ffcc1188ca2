/*
 * Only "office" shows the next trigger and closes the canvas; "school" and "shopping" just lock
 * their buttons, and other strings do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class bagSelectionCanvas : MonoBehaviour {

	public GameObject bagSelection_Canvas,Next_Trigger;
	public Button SchoolBag,OfficeBag,ShoppingBag;

	public void Clickable_Bag(string bag){


		if (bag == "office") {
			Next_Trigger.SetActive (true);
			bagSelection_Canvas.SetActive (false);


		} else if (bag == "school") {

			SchoolBag.interactable = false;

		} else if (bag == "shopping") {

			ShoppingBag.interactable = false;

		} 

	}

}
