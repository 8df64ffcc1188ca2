/*
 * Writes msg into msg_text the first time the player enters, then disables its collider so it
 * fires once.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageHandlerScript : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("Player")) {
			msg_text.text = msg;
			GetComponent<BoxCollider> ().enabled = false;
		}
	}

	public Text msg_text;
	public string msg;



}
