/*
 * Runs the maid conversation line by line, and Awake swaps the idle model for the talking one. The
 * click after the last line shows Next_Task and hides the camera and talking models. It then
 * restores the idle model and closes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mini_Conversation_Maid : MonoBehaviour {

	public string[] Conversation_Text;

	public Text Text_Field;
	int num;

	public GameObject Next_Task,ConversationCam,Idle_Person,Talking_Person;

	public GameObject[] Maid_Talking;

	void Awake()
	{
		Talking_Person.SetActive (true);
		Idle_Person.SetActive (false);
	}

	// Use this for initialization
	void Start () {
		Text_Field.text = Conversation_Text [num];
		num++;

	}

	public void OK_Clicked(){


		if(num<Conversation_Text.Length){
			Text_Field.text = Conversation_Text [num];
			num++;
		}
		else{
			Next_Task.SetActive (true);
			ConversationCam.SetActive (false);
			Talking_Person.SetActive (false);


            // Hides whichever maid model MaidTasking showed, chosen by the same pref.
            if(PlayerPrefs.GetInt("Maid",0)==0)
                Maid_Talking[0].SetActive(false);
            else if(PlayerPrefs.GetInt("Maid",0)==1)
                Maid_Talking[1].SetActive(false);


			Idle_Person.SetActive (true);
			gameObject.SetActive (false);
		}

	}
}
