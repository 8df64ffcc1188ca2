/*
 * Handles cheque clicks: "house" closes the canvas, while "car", "fee" and "rent" only lock their
 * cheque button, leaving the others clickable.
 */
using UnityEngine;
using UnityEngine.UI;

public class PayOrderCanvas : MonoBehaviour {

	public GameObject PayOrder_Canvas,right,wrong;
	public Button Cheque_1,Cheque_2,Cheque_3,Cheque_4;

	public void Clickable_Cheque(string payorder){


		if (payorder == "house") {
			
			PayOrder_Canvas.SetActive (false);


		} else if (payorder == "car") {

			Cheque_2.interactable = false;

		} else if (payorder == "fee") {
		
			Cheque_3.interactable = false;

		}else if (payorder == "rent") {
		
			Cheque_4.interactable = false;

		} 

	}

}
