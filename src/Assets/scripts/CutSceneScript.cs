/*
 * When enabled, waits 3 s if Outer_House is set, or else 5 s if Inner_House is set, then shows
 * Next_Objet and hides Cam_Anim. With neither flag set, nothing happens.
 */
using UnityEngine;
using System.Collections;

public class CutSceneScript : MonoBehaviour
{
	public GameObject Cam_Anim;
	public GameObject Next_Objet;

	public bool Outer_House;
	public bool Inner_House;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (DelayCall ());
	}

	IEnumerator DelayCall()
	{
		if (Outer_House)
		{
			yield return new WaitForSeconds(3);
			Next_Objet.SetActive (true);
			Cam_Anim.SetActive(false);
		}
		else if (Inner_House)
		{
			yield return new WaitForSeconds(5);
			Next_Objet.SetActive (true);
			Cam_Anim.SetActive(false);
		}





	}

}
