/*
 * When the player enters, waits 0.7 s, then disables this trigger's collider and the cube, hides
 * the previous footsteps and enables the next trigger. It hides one item 0.3 s later and, after
 * another 1.2 s, shows Footpair and a second item.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MomTask1 : MonoBehaviour {

    public GameObject Footpair, prev_footsteps, Next_Trigger, Itemtohide, Itemtoshow, cube;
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
        Itemtohide.SetActive(false);
        yield return new WaitForSeconds(1.2f);
        Footpair.SetActive(true);
        Itemtoshow.SetActive(true);
    }
}
