/*
 * On player entry, hides the basket picked by the saved "Maid" value: 0 hides element 0, 1 hides
 * element 1, and other values change nothing.
 */
using UnityEngine;
public class DeactiveTrash : MonoBehaviour {
	public GameObject[] Maid_Basket;

	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Player"))
		{
			if (PlayerPrefs.GetInt("Maid") == 0){
				Maid_Basket[0].SetActive(false);
			}
			else if (PlayerPrefs.GetInt("Maid") == 1)
			{
				Maid_Basket[1].SetActive(false);
			}	}
	}
}
