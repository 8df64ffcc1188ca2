/*
 * Keeps one chosen model active per furniture type and remembers the choice across sessions in
 * PlayerPrefs, with one key per option holding 1 or 0. The Set methods take an option name, switch
 * the models and rewrite every key of that type. Awake reads the keys back to rebuild the same
 * arrangement on load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Set_Furniture_Script : MonoBehaviour {

	/// <summary>
	/// Each array holds the alternative models for one type, with option N at element N-1. Going by
	/// the indexes used, Set_bed needs 4 entries, Set_StudyTable 2, and the others 3 each.
	/// </summary>
	public GameObject[] Set_bed,Set_StudyTable,Set_SofaSet,Set_CoffeeTable,Set_Cupboard;

	/// <summary>
	/// Each type is checked on its own, option keys in order, and the first key equal to 1 wins. If
	/// none is 1, as on a first run because missing keys read as 0, that type is left as the scene
	/// set it up.
	/// </summary>
	void Awake()
	{
		// Example: after SetBed("Bed3"), SetBed1 and SetBed2 read 0 and SetBed3 reads 1, so this
		// chain activates Set_bed[2] and deactivates the other three.
		if (PlayerPrefs.GetInt ("SetBed1", 0) == 1) {

			Set_bed [1].SetActive (false);
			Set_bed [2].SetActive (false);
			Set_bed [3].SetActive (false);
			Set_bed [0].SetActive (true);


		} else if (PlayerPrefs.GetInt ("SetBed2", 0) == 1) {
		
			Set_bed [0].SetActive (false);
			Set_bed [2].SetActive (false);
			Set_bed [3].SetActive (false);
			Set_bed [1].SetActive (true);

		} else if (PlayerPrefs.GetInt ("SetBed3", 0) == 1) {
		
			Set_bed [0].SetActive (false);
			Set_bed [1].SetActive (false);
			Set_bed [3].SetActive (false);
			Set_bed [2].SetActive (true);

		} else if (PlayerPrefs.GetInt ("SetBed4", 0) == 1) {
		
			Set_bed [0].SetActive (false);
			Set_bed [1].SetActive (false);
			Set_bed [2].SetActive (false);
			Set_bed [3].SetActive (true);

		}


		///SetStudyTable///////////////
		if (PlayerPrefs.GetInt ("SetStudyTable1", 0) == 1) {

			// With two options, only the other model needs switching off.
			Set_StudyTable [1].SetActive (false);
			Set_StudyTable [0].SetActive (true);


		} else if (PlayerPrefs.GetInt ("SetStudyTable2", 0) == 1) {

			Set_StudyTable [0].SetActive (false);
			Set_StudyTable [1].SetActive (true);

		} 

		///SetCoffeeTable////////////////
		if (PlayerPrefs.GetInt ("SetCoffeeTable1", 0) == 1) {

			Set_CoffeeTable [1].SetActive (false);
			Set_CoffeeTable [2].SetActive (false);
			Set_CoffeeTable [0].SetActive (true);


		} else if (PlayerPrefs.GetInt ("SetCoffeeTable2", 0) == 1) {

			Set_CoffeeTable [0].SetActive (false);
			Set_CoffeeTable [2].SetActive (false);
			Set_CoffeeTable [1].SetActive (true);

		} else if (PlayerPrefs.GetInt ("SetCoffeeTable3", 0) == 1) {

			Set_CoffeeTable [0].SetActive (false);
			Set_CoffeeTable [1].SetActive (false);
			Set_CoffeeTable [2].SetActive (true);

		}

		///SetSofaSet///////////
		if (PlayerPrefs.GetInt ("SetSofa1", 0) == 1) {

			// Sofa choices are checked after coffee tables, but neither block depends on the
			// other.
			Set_SofaSet [1].SetActive (false);
			Set_SofaSet [2].SetActive (false);
			Set_SofaSet [0].SetActive (true);


		} else if (PlayerPrefs.GetInt ("SetSofa2", 0) == 1) {

			Set_SofaSet [0].SetActive (false);
			Set_SofaSet [2].SetActive (false);
			Set_SofaSet [1].SetActive (true);

		} else if (PlayerPrefs.GetInt ("SetSofa3", 0) == 1) {

			Set_SofaSet [0].SetActive (false);
			Set_SofaSet [1].SetActive (false);
			Set_SofaSet [2].SetActive (true);

		}





		///Set Cupboard//////////////

		if (PlayerPrefs.GetInt ("SetCupboard1", 0) == 1) {

			Set_Cupboard [1].SetActive (false);
			Set_Cupboard [2].SetActive (false);
			Set_Cupboard [0].SetActive (true);


		} else if (PlayerPrefs.GetInt ("SetCupboard2", 0) == 1) {

			Set_Cupboard [0].SetActive (false);
			Set_Cupboard [2].SetActive (false);
			Set_Cupboard [1].SetActive (true);

		} else if (PlayerPrefs.GetInt ("SetCupboard3", 0) == 1) {

			Set_Cupboard [0].SetActive (false);
			Set_Cupboard [1].SetActive (false);
			Set_Cupboard [2].SetActive (true);

		}



	}



	///Bed Setting
	public void SetBed(string item)
	{
		// Only the exact names Bed1 to Bed4 act; any other string changes neither models nor
		// prefs.
		if (item == "Bed1") {
			Set_bed [1].SetActive (false);
			Set_bed [2].SetActive (false);
			Set_bed [3].SetActive (false);
			Set_bed [0].SetActive (true);
			// Zeroing the other keys keeps at most one at 1, which Awake's first-match order
			// relies on; without it an older Bed1 choice would win over a newer Bed3.
			PlayerPrefs.SetInt ("SetBed1",1);
			PlayerPrefs.SetInt ("SetBed2",0);
			PlayerPrefs.SetInt ("SetBed3",0);
			PlayerPrefs.SetInt ("SetBed4",0);

		} else if (item == "Bed2") {
			Set_bed [0].SetActive (false);
			Set_bed [2].SetActive (false);
			Set_bed [3].SetActive (false);
			Set_bed [1].SetActive (true);
			PlayerPrefs.SetInt ("SetBed2",1);
			PlayerPrefs.SetInt ("SetBed1",0);
			PlayerPrefs.SetInt ("SetBed3",0);
			PlayerPrefs.SetInt ("SetBed4",0);
		}


		else if (item == "Bed3") {
			Set_bed [0].SetActive (false);
			Set_bed [1].SetActive (false);
			Set_bed [3].SetActive (false);
			Set_bed [2].SetActive (true);
			PlayerPrefs.SetInt ("SetBed3",1);
			PlayerPrefs.SetInt ("SetBed1",0);
			PlayerPrefs.SetInt ("SetBed2",0);
			PlayerPrefs.SetInt ("SetBed4",0);

		} else if (item == "Bed4") {
			Set_bed [0].SetActive (false);
			Set_bed [1].SetActive (false);
			Set_bed [2].SetActive (false);
			Set_bed [3].SetActive (true);
			PlayerPrefs.SetInt ("SetBed4",1);
			PlayerPrefs.SetInt ("SetBed1",0);
			PlayerPrefs.SetInt ("SetBed2",0);
			PlayerPrefs.SetInt ("SetBed3",0);
		}

	}


	////SetStudyTable

	public void SetStudyTable(string item)
	{
		// StudyTable1 and StudyTable2 follow the same pattern with two keys; other strings are
		// ignored.
		if (item == "StudyTable1") {

			Set_StudyTable [1].SetActive (false);
			Set_StudyTable [0].SetActive (true);
			PlayerPrefs.SetInt ("SetStudyTable1",1);
			PlayerPrefs.SetInt ("SetStudyTable2",0);


		} else if (item == "StudyTable2") {

			Set_StudyTable [0].SetActive (false);
			Set_StudyTable [1].SetActive (true);
			PlayerPrefs.SetInt ("SetStudyTable2",1);
			PlayerPrefs.SetInt ("SetStudyTable1",0);

		} 

	}

	///SetCoffeetable

	public void SetCoffeeTable (string item)
	{
		
			

		// Same one-of-three pattern as the sofa and cupboard setters: the chosen index is
		// activated and the other two deactivated, and its key is set to 1 with the other two set
		// to 0.
		if (item == "CoffeeTable1") {

			Set_CoffeeTable [1].SetActive (false);
			Set_CoffeeTable [2].SetActive (false);
			Set_CoffeeTable [0].SetActive (true);
			PlayerPrefs.SetInt ("SetCoffeeTable1",1);
			PlayerPrefs.SetInt ("SetCoffeeTable2",0);
			PlayerPrefs.SetInt ("SetCoffeeTable3",0);



		} else if (item == "CoffeeTable2") {

			Set_CoffeeTable [0].SetActive (false);
			Set_CoffeeTable [2].SetActive (false);
			Set_CoffeeTable [1].SetActive (true);
			PlayerPrefs.SetInt ("SetCoffeeTable2",1);
			PlayerPrefs.SetInt ("SetCoffeeTable1",0);
			PlayerPrefs.SetInt ("SetCoffeeTable3",0);



		} else if (item == "CoffeeTable3") {

			Set_CoffeeTable [0].SetActive (false);
			Set_CoffeeTable [1].SetActive (false);
			Set_CoffeeTable [2].SetActive (true);
			PlayerPrefs.SetInt ("SetCoffeeTable3",1);
			PlayerPrefs.SetInt ("SetCoffeeTable1",0);
			PlayerPrefs.SetInt ("SetCoffeeTable2",0);
			


		}


	}

	///////setSofaset
	public void SetSofa(string item)
	{



		// Sofa1 to Sofa3 map to indexes 0 to 2 and to keys SetSofa1 to SetSofa3.
		if (item == "Sofa1") {

			Set_SofaSet [1].SetActive (false);
			Set_SofaSet [2].SetActive (false);
			Set_SofaSet [0].SetActive (true);
			PlayerPrefs.SetInt ("SetSofa1",1);
			PlayerPrefs.SetInt ("SetSofa2",0);
			PlayerPrefs.SetInt ("SetSofa3",0);



		} else if (item == "Sofa2") {

			Set_SofaSet [0].SetActive (false);
			Set_SofaSet [2].SetActive (false);
			Set_SofaSet [1].SetActive (true);
			PlayerPrefs.SetInt ("SetSofa2",1);
			PlayerPrefs.SetInt ("SetSofa1",0);
			PlayerPrefs.SetInt ("SetSofa3",0);

		} else if (item == "Sofa3") {

			Set_SofaSet [0].SetActive (false);
			Set_SofaSet [1].SetActive (false);
			Set_SofaSet [2].SetActive (true);
			PlayerPrefs.SetInt ("SetSofa3",1);
			PlayerPrefs.SetInt ("SetSofa1",0);
			PlayerPrefs.SetInt ("SetSofa2",0);


		}


	}


	/////Cupboard Set//////////

	public void SetCupboard (string item)
	{



		// Cupboard1 to Cupboard3 map to indexes 0 to 2; unrecognized names leave the current
		// cupboard and its keys unchanged.
		if (item == "Cupboard1") {

			Set_Cupboard [1].SetActive (false);
			Set_Cupboard [2].SetActive (false);
			Set_Cupboard [0].SetActive (true);
			PlayerPrefs.SetInt ("SetCupboard1",1);
			PlayerPrefs.SetInt ("SetCupboard2",0);
			PlayerPrefs.SetInt ("SetCupboard3",0);


		} else if (item == "Cupboard2") {

			Set_Cupboard [0].SetActive (false);
			Set_Cupboard [2].SetActive (false);
			Set_Cupboard [1].SetActive (true);
			PlayerPrefs.SetInt ("SetCupboard2",1);
			PlayerPrefs.SetInt ("SetCupboard1",0);
			PlayerPrefs.SetInt ("SetCupboard3",0);



		} else if (item == "Cupboard3") {

			Set_Cupboard [0].SetActive (false);
			Set_Cupboard [1].SetActive (false);
			Set_Cupboard [2].SetActive (true);
			PlayerPrefs.SetInt ("SetCupboard3",1);
			PlayerPrefs.SetInt ("SetCupboard1",0);
			PlayerPrefs.SetInt ("SetCupboard2",0);



		}


	}






}
