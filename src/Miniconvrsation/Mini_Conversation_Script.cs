/*
 * Steps through Conversation_Text one line per OK click, then shows Next_Task. How it closes
 * depends on the level number on the shared gameplay handler: level 1 restores the idle model, and
 * level 2 fades and swaps sleeping characters for sitting ones.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Mini_Conversation_Script : MonoBehaviour {

	public string[] Conversation_Text;

	public Text Text_Field;
	/// <summary>
	/// Index of the next line: with three lines, Start shows 0, clicks show 1 and 2, and the fourth
	/// click ends.
	/// </summary>
	int num;

	public GameObject Next_Task,ConversationCam,Talking_Person1,Idle_Person,Talking_Person2;
	public GameObject fadein,characters_sitting,characters_sleeping;
	void Awake()
	{
		if (Gameplay_Script_Handler.gsh.selectedLevel_Prefs == 1) {
			Talking_Person1.SetActive (true);
			Idle_Person.SetActive (false);
		}
	}

	// Use this for initialization
	void Start () {
		Text_Field.text = Conversation_Text [num];
		num++;

	}

	public void OK_Clicked(){


		if (num < Conversation_Text.Length)
		{
			Text_Field.text = Conversation_Text [num];
			num++;
		}
		else{
			Next_Task.SetActive (true);
			if(Gameplay_Script_Handler.gsh.selectedLevel_Prefs == 1){
				ConversationCam.SetActive (false);
			Talking_Person1.SetActive (false);
				Talking_Person2.SetActive (false);
			Idle_Person.SetActive (true);
			gameObject.SetActive (false);	
		}
			else if(Gameplay_Script_Handler.gsh.selectedLevel_Prefs == 2)
				StartCoroutine (StopConversation ());
		}

	}


	IEnumerator StopConversation()
	{
		fadein.SetActive (true);
		yield return new WaitForSeconds (1f);
		fadein.SetActive (false);
		if (Gameplay_Script_Handler.gsh.selectedLevel_Prefs == 2) {
			characters_sleeping.SetActive (false);
			characters_sitting.SetActive (true);
		}
		// Deactivated last, since turning the object off earlier would stop this coroutine.
		gameObject.SetActive (false);
	}

}
