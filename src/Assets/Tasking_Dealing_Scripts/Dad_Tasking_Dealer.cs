/*
 * Runs a timed hand-off when the player enters this trigger. After 0.7 s the trigger disables its
 * own box collider, swaps the cube and old footsteps for the next trigger, and then starts the
 * conversation view. Another 0.3 s later it shows the new footsteps and the item.
 */
using UnityEngine;
using System.Collections;

public class Dad_Tasking_Dealer : MonoBehaviour
{
    public GameObject Footpair;
    public GameObject prev_footsteps;
    public GameObject Next_Trigger;
    public GameObject Itemtoshow;

    public GameObject cube;
	public GameObject Conversation_Cam;
	public GameObject Dad_Talking;

	
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            StartCoroutine(delayedBoxOff());
        }
    }
    IEnumerator delayedBoxOff()
    {
        yield return new WaitForSeconds(0.7f);
        GetComponent<BoxCollider>().enabled = false;

        cube.SetActive(false);
        prev_footsteps.SetActive(false);
        Next_Trigger.SetActive(true);

		yield return new WaitForSeconds(0.3f);

		Conversation_Cam.SetActive (true);
		Dad_Talking.SetActive (true);
		yield return new WaitForSeconds(0.3f);
		Footpair.SetActive(true);
        Itemtoshow.SetActive(true);
    }
}
