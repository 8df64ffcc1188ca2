/*
 * Plays the maid's arrival when the player walks into this trigger. After short delays it hides
 * the trigger, then switches on the conversation camera and the talking model chosen by the "Maid"
 * pref. Last, it shows the next items.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MaidTasking : MonoBehaviour {

	public GameObject Footpair,prev_footsteps,Next_Trigger;
	public GameObject Itemtoshow,cube,Conversation_Cam;

	public GameObject[] Maid_Talking;

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("Player")) {
			StartCoroutine (delayedBoxOff ());
		}
	}

	IEnumerator delayedBoxOff()
	{
		yield return new WaitForSeconds (0.7f);
		GetComponent<BoxCollider> ().enabled = false;
		cube.SetActive (false);
		prev_footsteps.SetActive (false);
		Next_Trigger.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		Conversation_Cam.SetActive (true);
      
        // A missing pref reads as 0; values other than 0 or 1 show no model.
        if(PlayerPrefs.GetInt("Maid",0)==0)
            Maid_Talking[0].SetActive(true);
        else if(PlayerPrefs.GetInt("Maid",0)==1)
            Maid_Talking[1].SetActive(true);

		yield return new WaitForSeconds (0.3f);
		Footpair.SetActive (true);
		Itemtoshow.SetActive (true);
	}

}
