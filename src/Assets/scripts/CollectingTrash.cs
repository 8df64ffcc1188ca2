/*
 * When the player enters, it briefly swaps the player character for the matching maid model while
 * the trash task plays out, then swaps back and reveals the next step. The "Maid" pref picks the
 * pair, Player[i] with Maid[i], and only pref values 0 and 1 move or swap any model; the rest of
 * the sequence runs either way.
 */
using UnityEngine;
using System.Collections;

public class CollectingTrash : MonoBehaviour {
	public GameObject Next_Footpair;
	public GameObject prev_footsteps;
	public GameObject Next_Trigger;
	public GameObject Itemtohide;
	public GameObject Itemtoshow;
	public GameObject cube;
	public GameObject[] Player;
    public GameObject[] Maid;
    private void Awake()
    {
    }
    private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
        {
            if (PlayerPrefs.GetInt("Maid", 0) == 0)
            {
                // The maid is placed at the player's position before the swap, so it appears where
                // the player stood.
                Maid[0].transform.position = Player[0].transform.position;
            }
            else if (PlayerPrefs.GetInt("Maid", 0) == 1)
            {
                Maid[1].transform.position = Player[1].transform.position;
            }
            StartCoroutine (delayedBoxOff ());
        }
	}
	IEnumerator delayedBoxOff()
	{
    yield return new WaitForSeconds(0.7f);
    GetComponent<BoxCollider>().enabled = false;
    cube.SetActive(false);
        if (PlayerPrefs.GetInt("Maid", 0) == 0)
        {
            Player[0].SetActive(false);
            Maid[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Maid", 0) == 1)
        {
            Player[1].SetActive(false);
            Maid[1].SetActive(true);
        }
        prev_footsteps.SetActive(false);
		Next_Trigger.SetActive (true);
		// The maid stays in place for 7 s, after which Itemtohide is hidden and the player
		// character returns.
		yield return new WaitForSeconds (7.0f);
		Itemtohide.SetActive (false);
        if (PlayerPrefs.GetInt("Maid", 0) == 0)
        {
            Maid[0].SetActive(false);
            Player[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Maid", 0) == 1)
        {
            Maid[1].SetActive(false);
            Player[1].SetActive(true);
        }
        Next_Footpair.SetActive (true);
		Itemtoshow.SetActive (true);
	}
}
