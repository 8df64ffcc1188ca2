/*
 * On player entry, shows the basket picked by the saved "Maid" value: 0 shows element 0, 1 shows
 * element 1, and any other value shows nothing.
 */
using UnityEngine;
public class ActiveTrash : MonoBehaviour {
	public GameObject[] Maid_Basket;
	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Player"))
		{
			if (PlayerPrefs.GetInt("Maid") == 0){
				Maid_Basket[0].SetActive(true);
			}
			else if (PlayerPrefs.GetInt("Maid") == 1)
			{
				Maid_Basket[1].SetActive(true);
			}	}
	}

}
