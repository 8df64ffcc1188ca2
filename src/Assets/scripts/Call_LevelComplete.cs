/*
 * Hides gp_2 and Canvas_Off and asks the shared handler for the level-complete dialog, passing 1.
 */
using UnityEngine;


public class Call_LevelComplete : MonoBehaviour
{
    public GameObject Canvas_Off;
	public void LevelCompleted()
	{
        Gameplay_Script_Handler.gsh.gp_2.SetActive (false);

		Gameplay_Script_Handler.gsh.level_complete_dailoug(1f);

        Canvas_Off.SetActive(false);
    }

}
