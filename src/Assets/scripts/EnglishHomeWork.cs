/*
 * Scores a three-question quiz with two answer buttons per question: Ans1/Ans2, Ans3/Ans4 and
 * Ans5/Ans6. Each OptionN call colours its own button green when the passed string equals that
 * question's expected fruit and red otherwise, locks both buttons of the pair and counts the
 * answer. The third counted answer enables OK, whose handler hides Prev_Page.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnglishHomeWork : MonoBehaviour {
	public GameObject Prev_Page;
	/// <summary>
	/// Counts answered questions; because each pair locks itself after one click, it normally
	/// reaches 3 only when all three questions are answered.
	/// </summary>
	int count;
	public Button Ans1;
	public Button Ans2;
	public Button Ans3;
	public Button Ans4;
	public Button Ans5;
	public Button Ans6;
	public Button OK;

	public void OK_Btn()
	{
		
		Prev_Page.SetActive (false);
	}
	public void Option1 (string fruit)
	{
		if (fruit == "Apple")
		 {
		 	Ans1.GetComponent<Image>().color = Color.green;
		} 
		else
		 {
		 	Ans1.GetComponent<Image>().color = Color.red;
		 }		
		
		Ans1.interactable = false;
		Ans2.interactable = false;
		count += 1;
		if(count==3)
		{
			OK.interactable = true;
		}
	}
	public void Option2(string fruit)
	{
		if (fruit == "Apple")
		 {
		 	Ans2.GetComponent<Image>().color = Color.green;
		 } 
		else
		 {
		 	Ans2.GetComponent<Image>().color = Color.red;
		 }	
		Ans1.interactable = false;
		Ans2.interactable = false;
		count += 1;
		if(count==3)
		{
			OK.interactable = true;
		}
		
	}
	public void Option3(string fruit)
	{
		// Example: Option3("Apple") turns Ans3 red, since this question expects "Mango".
		if (fruit == "Mango") {
			Ans3.GetComponent<Image>().color = Color.green;
		} 
		else
		 {
		 	Ans3.GetComponent<Image>().color = Color.red;
		 }	

		Ans3.interactable = false;
		Ans4.interactable = false;
		count += 1;
		if(count==3)
		{
			OK.interactable = true;
		}
	}
	public void Option4 (string fruit)
	{
		
		if (fruit == "Mango") {
			Ans4.GetComponent<Image>().color = Color.green;
		} else {
			Ans4.GetComponent<Image>().color = Color.red;
		}

		Ans3.interactable = false;
		Ans4.interactable = false;
		count += 1;
		if(count==3)
		{
			OK.interactable = true;
		}
	}
	public void Option5(string fruit)
	{
		if (fruit == "Strawberry") {
			Ans5.GetComponent<Image>().color = Color.green;
		} else {
			Ans5.GetComponent<Image>().color = Color.red;
		}
		
		Ans5.interactable = false;
		Ans6.interactable = false;
		count += 1;
		if(count==3)
		{
			OK.interactable = true;
		}
	}
	public void Option6(string fruit)
	{
		if (fruit == "Strawberry") {
			Ans6.GetComponent<Image>().color = Color.green;
		} else {
			Ans6.GetComponent<Image>().color = Color.red;
		}

		Ans5.interactable = false;
		Ans6.interactable = false;
		count += 1;
		if(count==3)
		{
			OK.interactable = true;
		}
	}
}
