/*
 * FoodItem1 moves to plate and shrinks to zero over 1 s, and "Bread" also reveals a locked
 * FoodItem2. Then ServingItem appears, NextItem unlocks and this component removes itself, leaving
 * its GameObject in place.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cookingItemClicked : MonoBehaviour {

	public GameObject FoodItem1;
	public GameObject FoodItem2;
	public GameObject ServingItem;
	public Transform plate;
	public Button NextItem;

	public void FoodItem_Clicked(string Item)
	{
		if (Item == "Bread")
		 {
		 	FoodItem2.SetActive (true);
			FoodItem2.GetComponent<Button>().interactable = false;
		 }
				LeanTween.move (FoodItem1, plate, 1.0f);
		 LeanTween.scale (FoodItem1,Vector3.zero,1f);
		 StartCoroutine( OnComplete ());
	}
	IEnumerator OnComplete()
	{
		yield return new WaitForSeconds(1f);
		 ServingItem.SetActive (true);
		NextItem.interactable = true;
		 Destroy(this);
	}
}
