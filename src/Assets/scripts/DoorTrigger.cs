/*
 * On player entry, it turns off the door's collider so the door can be passed and enables its
 * Animator, then disables the Animator again after 1 s.
 */
using UnityEngine;
using System.Collections;

public class DoorTrigger : MonoBehaviour {
	public GameObject door;

	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Player")) {
			door.GetComponent<BoxCollider>().enabled = false;
			door.GetComponent<Animator>().enabled = true;
			StartCoroutine (disableAnimator ());
		}
	}

	IEnumerator disableAnimator() {
		yield return new WaitForSeconds (1f);
		door.GetComponent<Animator>().enabled = false;
	}
}
