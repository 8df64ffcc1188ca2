/*
 * Shows one conversation line per click. After the last line it moves the player to the talking
 * model's position and rotation. It then asks the shared gameplay handler to complete the level,
 * passing 1f.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mini_conversation_Mom_Kids : MonoBehaviour {

	public string[] Conversation_Text;

	public Text Text_Field;
	int num;

	public GameObject Talking_Person,player;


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
			player.transform.position = Talking_Person.transform.position;
			player.transform.rotation = Talking_Person.transform.rotation;
			Gameplay_Script_Handler.gsh.level_complete_dailoug (1f);
			gameObject.SetActive (false);
		}

	}
}
