/*
 * When the player enters this trigger, it shows the BBQ canvas and the next task, and swaps the
 * previous footprint trail for the next one.
 */
using UnityEngine;

public class ActiveBBQ_Canvas : MonoBehaviour {
    public GameObject bbqCanavs;
    public GameObject NextTask;
    public GameObject next_footPrints;
    public GameObject prev_footPrints;

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            bbqCanavs.SetActive(true);
            prev_footPrints.SetActive(false);
            NextTask.SetActive(true);
            next_footPrints.SetActive(true);
        }
    }
}
