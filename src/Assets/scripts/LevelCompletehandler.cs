/*
 * On player entry, it hides its own mesh, then after 1 s hides gp_2 and asks the gameplay handler,
 * through gsh, to complete the level after another 1 s.
 */
using UnityEngine;
using System.Collections;

public class LevelCompletehandler : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine(delayedLevelComplete());
        }
    }



    IEnumerator delayedLevelComplete()
    {
        GetComponent<MeshRenderer>().enabled = false;
        yield return new WaitForSeconds(1.0f);
        Gameplay_Script_Handler.gsh.gp_2.SetActive(false);
        Gameplay_Script_Handler.gsh.level_complete_dailoug(1.0f);
    }


    
}
