/*
 * When the player enters, waits 0.7 s, turns off this trigger, the cube and the previous
 * footprints, shows the fade object and swaps Player for Mom_Sleeping. It hides the fade after 1 s
 * and, 1 s later, calls level_complete_dailoug on Gameplay_Script_Handler.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SleepingScript : MonoBehaviour
{
    public GameObject Player;
    public GameObject Mom_Sleeping;
    public GameObject cube, fadein, prev_footprints;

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
        prev_footprints.SetActive(false);
        fadein.SetActive(true);
        Player.SetActive(false);
        Mom_Sleeping.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        fadein.SetActive(false);
        yield return new WaitForSeconds(1.0f);
        Gameplay_Script_Handler.gsh.level_complete_dailoug(1.0f);


    }
}
