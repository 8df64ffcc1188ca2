/*
 * Marks the intro as seen in prefs, then loads build index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadNextScene : MonoBehaviour {

	 
	public void load()
	{
		PlayerPrefs.SetInt ("Intro", 1);
		SceneManager.LoadScene (2);
	}
}
