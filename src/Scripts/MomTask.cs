/*
 * When the player enters this trigger, Footpair is hidden at once. After 0.7 s the box collider
 * and the cube are disabled, and 1.5 s later the next task and its footprints are activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MomTask : MonoBehaviour {

    public GameObject Footpair;
    public GameObject next_task;
    public GameObject next_footprints;
    public GameObject cube;

    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player"))
        {

            StartCoroutine(delayedBoxOff());  
            Footpair.SetActive(false);     
        }
    }

    IEnumerator delayedBoxOff()
    {
        yield return new WaitForSeconds(0.7f);
        GetComponent<BoxCollider>().enabled = false;
        cube.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        next_task.SetActive(true);
        next_footprints.SetActive(true);
    }
}
