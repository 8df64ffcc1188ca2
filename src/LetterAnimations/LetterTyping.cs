/*
 * Shows a coin reward as a count-up: the text is enlarged, stepped up in tens, then restored to
 * normal scale, and game time is nearly frozen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LetterTyping : MonoBehaviour {

	public Text MyText;
	
	public void startPrinting(int coins)
	{
		StartCoroutine (StartTextAnimation (coins));
	}

	IEnumerator StartTextAnimation(int loopLength){

		yield return new WaitForSeconds (0.005f);

		MyText.transform.localScale = new Vector3 (1.4f, 1.4f, 1.4f);

		for (int i = 0; i <= loopLength; i+=10) {
			MyText.text = "+" + i.ToString () + " Coins ";
			yield return new WaitForSeconds (0.0008f);
		}
		MyText.transform.localScale = Vector3.one;
		Time.timeScale = 0.0000001f;
	}
}
