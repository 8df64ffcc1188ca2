/*
 * On player entry, it shows a dialogue box, hides the previous footprints and runs a timed
 * sequence ending in the homework canvas, the next task and its footprints.
 */
using UnityEngine;
using System.Collections;

public class HomeWorkScript : MonoBehaviour {
    public GameObject Prev_Footpair;
    public GameObject next_task;
    public GameObject next_footprints;
    public GameObject cube;
    public GameObject HomeWork_Canavas;
    public GameObject Dialoguebox;
    public GameObject Dialoguebox1;
    public GameObject controls;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Dialoguebox.SetActive(true);
            Prev_Footpair.SetActive(false);
            StartCoroutine(delayedBoxOff());
        }
    }
    IEnumerator delayedBoxOff()
    {
        yield return new WaitForSeconds(0.7f);
        GetComponent<BoxCollider>().enabled = false;
        cube.SetActive(false);
        // Timeline from entry: collider and cube off at 0.7 s, Dialoguebox off at 3.2 s,
        // Dialoguebox1 shown from 3.7 to 4.7 s, and the homework canvas at 6.7 s.
        yield return new WaitForSeconds(1.5f);

        Dialoguebox.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        Dialoguebox.SetActive(false);

        yield return new WaitForSeconds(0.5f);
        Dialoguebox1.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        Dialoguebox1.SetActive(false);

        yield return new WaitForSeconds(2.0f);

        HomeWork_Canavas.SetActive(true);
        next_task.SetActive(true);
        next_footprints.SetActive(true);


    }
}
