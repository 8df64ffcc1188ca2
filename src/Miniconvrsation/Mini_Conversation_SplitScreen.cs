/*
 * Runs the same line-by-line conversation, staged for two people. Awake seats the wife, stands the
 * husband and turns on the camera. The click after the last line shows Next_Task, seats the
 * husband, hides the wife model and closes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mini_Conversation_SplitScreen : MonoBehaviour {

	public string[] Conversation_Text;

	public Text Text_Field;
	int num;

	public GameObject Conversation_Camera,Husband_Standing,Husband_Sitting,Wife_Sitting;
	public GameObject Next_Task;

	void Awake()
	{
		Conversation_Camera.SetActive (true);
		Husband_Standing.SetActive (true);
		Husband_Sitting.SetActive (false);
		Wife_Sitting.SetActive (true);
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
			Husband_Standing.SetActive(false);
			Husband_Sitting.SetActive(true);
			Wife_Sitting.SetActive(false);

			gameObject.SetActive (false);
		}

	}
}
