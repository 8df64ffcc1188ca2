/*
 * A one-shot tutorial trigger: on the player's first entry, Step1 shows the hand hint, otherwise
 * both hints are hidden, and the arrow is hidden either way.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {


	public GameObject Hand,Arrow;
	public bool Step1;


	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("Player")) {
			GetComponent<BoxCollider>().enabled=false;
			if (Step1) {
				Arrow.SetActive (false);
				Hand.SetActive (true);
			} else {
				Hand.SetActive (false);
				Arrow.SetActive (false);
			}
		}
	}

}
