/*
 * Shows the study conversation one line per click after turning on the talking model, then shows
 * Next_Task and hides the camera, model and itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mini_Conversation_Study : MonoBehaviour {

	public string[] Conversation_Text;

	public Text Text_Field;
	int num;

	public GameObject Next_Task,ConversationCam,Talking_Person;

	void Awake()
	{
		Talking_Person.SetActive (true);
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
			ConversationCam.SetActive (false);
			Talking_Person.SetActive (false);
			gameObject.SetActive (false);
		}

	}
}
