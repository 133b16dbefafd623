/*
 * Each frame in the gameplay scene, shows the one object the menu picked and toggles two objects
 * by score. Update reads the PlayerPrefs key "LevelSelection" written by the menu: values 0 to 5
 * activate Kitchen[value], 6 to 11 activate Room[value - 6], and 12 to 17 activate
 * ComputerTable[value - 12]. Each branch hides the other five entries of its own array and every
 * entry of the arrays before it in that order. Because this runs every frame, another script that
 * toggles these objects is overridden on the next frame. Kitchen, Room and ComputerTable each need
 * six entries and AllObject three, or the first missing index throws.
 */
using UnityEngine;

public class Main_Script : MonoBehaviour {
	/// <summary>
	/// Slots 0 and 1 are toggled by score in Update; slot 2 is only hidden in Start and never
	/// touched again here.
	/// </summary>
	public 	GameObject[] AllObject;
	/// <summary>
	/// Six objects, indexed directly by LevelSelection values 0 to 5.
	/// </summary>
	public  GameObject[] Kitchen;
	/// <summary>
	/// Six objects, indexed by LevelSelection minus 6, for values 6 to 11.
	/// </summary>
	public  GameObject[] Room;
	/// <summary>
	/// Six objects, indexed by LevelSelection minus 12, for values 12 to 17.
	/// </summary>
	public  GameObject[] ComputerTable;

	// Use this for initialization
	void Start () {
		// Starting state is slot 1 shown and slots 0 and 2 hidden. While score stays 0, Update
		// leaves slots 0 and 1 as set here.
		AllObject [0].SetActive (false);
		AllObject [1].SetActive (true);
		AllObject [2].SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {

		// A score of 1 shows slot 0 and hides slot 1. Any other nonzero score, negatives included,
		// does the opposite, so a score of 2 shows slot 1. A score of 0 changes nothing, so the
		// previous state stays.
		if (_RectScript.score == 1) {
			AllObject [0].SetActive (true);

			AllObject [1].SetActive (false);
		}
		else if (	_RectScript.score !=0) {

			AllObject [0].SetActive (false);
			AllObject [1].SetActive (true);
		}
		
		// Value 0 has its own if and is not part of the chain below. The tested values are all
		// distinct, so at most one branch runs per frame. A key that was never set reads as 0 from
		// GetInt and lands here.
		if (PlayerPrefs.GetInt ("LevelSelection") ==0) {
			Kitchen [0].SetActive (true);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}
		// The chain calls GetInt again for each test. A value outside 0 to 17 matches no branch,
		// so no object in the three arrays changes that frame.
		if(PlayerPrefs.GetInt ("LevelSelection") ==1)
		{
			Kitchen [1].SetActive (true);
			Kitchen [0].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}else  if(PlayerPrefs.GetInt ("LevelSelection") ==2)
		{
			Kitchen [2].SetActive (true);
			Kitchen [1].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}
		else  if(PlayerPrefs.GetInt ("LevelSelection") ==3)
		{
			Kitchen [3].SetActive (true);
			Kitchen [1].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}
		else if(PlayerPrefs.GetInt ("LevelSelection") ==4)
		{
			Debug.Log("4");
			Kitchen [4].SetActive (true);
			Kitchen [1].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [5].SetActive (false);
		}
		else  if(PlayerPrefs.GetInt ("LevelSelection") ==5)
		{
			Debug.Log("5");
			Kitchen [5].SetActive (true);
			Kitchen [1].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
		}

		else  if(PlayerPrefs.GetInt ("LevelSelection") ==6)
		{
			// From 6 on, branches also hide all six Kitchen objects, so moving from a Kitchen
			// value to a Room value leaves no Kitchen object showing.
			Debug.Log("6");
			Room [0].SetActive (true);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}

		else  if(PlayerPrefs.GetInt ("LevelSelection") ==7)
		{
			Debug.Log("6");
			Room [1].SetActive (true);
			Room [0].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}

		else  if(PlayerPrefs.GetInt ("LevelSelection") ==8)
		{
			Debug.Log("6");
			Room [2].SetActive (true);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}
		else  if(PlayerPrefs.GetInt ("LevelSelection") ==9)
		{
			Debug.Log("6");
			Room [3].SetActive (true);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}
		else  if(PlayerPrefs.GetInt ("LevelSelection") ==10)
		{
			Debug.Log("6");
			Room [4].SetActive (true);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}
		else  if(PlayerPrefs.GetInt ("LevelSelection") ==11)
		{
			Debug.Log("6");
			Room [5].SetActive (true);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}

		else  if(PlayerPrefs.GetInt ("LevelSelection") ==12)
		{
			Debug.Log("6");
			// From 12 on, branches hide every Room and Kitchen entry as well. For example, 14
			// shows ComputerTable[2] and hides the other seventeen objects.
			ComputerTable [0].SetActive (true);
			ComputerTable [1].SetActive (false);
			ComputerTable [2].SetActive (false);
			ComputerTable [3].SetActive (false);
			ComputerTable [4].SetActive (false);
			ComputerTable [5].SetActive (false);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}

		else  if(PlayerPrefs.GetInt ("LevelSelection") ==13)
		{
			Debug.Log("6");
			ComputerTable [1].SetActive (true);
			ComputerTable [0].SetActive (false);
			ComputerTable [2].SetActive (false);
			ComputerTable [3].SetActive (false);
			ComputerTable [4].SetActive (false);
			ComputerTable [5].SetActive (false);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}


		else  if(PlayerPrefs.GetInt ("LevelSelection") ==14)
		{
			Debug.Log("6");
			ComputerTable [2].SetActive (true);
			ComputerTable [0].SetActive (false);
			ComputerTable [1].SetActive (false);
			ComputerTable [3].SetActive (false);
			ComputerTable [4].SetActive (false);
			ComputerTable [5].SetActive (false);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}

		else  if(PlayerPrefs.GetInt ("LevelSelection") ==15)
		{
			Debug.Log("6");
			ComputerTable [3].SetActive (true);
			ComputerTable [0].SetActive (false);
			ComputerTable [1].SetActive (false);
			ComputerTable [2].SetActive (false);
			ComputerTable [4].SetActive (false);
			ComputerTable [5].SetActive (false);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}

		else  if(PlayerPrefs.GetInt ("LevelSelection") ==16)
		{
			Debug.Log("6");
			ComputerTable [4].SetActive (true);
			ComputerTable [0].SetActive (false);
			ComputerTable [1].SetActive (false);
			ComputerTable [2].SetActive (false);
			ComputerTable [3].SetActive (false);
			ComputerTable [5].SetActive (false);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}

		else  if(PlayerPrefs.GetInt ("LevelSelection") ==17)
		{
			Debug.Log("6");
			// 17 is the highest value any branch handles, which matches the highest value any menu
			// level handler writes.
			ComputerTable [5].SetActive (true);
			ComputerTable [0].SetActive (false);
			ComputerTable [1].SetActive (false);
			ComputerTable [2].SetActive (false);
			ComputerTable [3].SetActive (false);
			ComputerTable [4].SetActive (false);
			Room [0].SetActive (false);
			Room [1].SetActive (false);
			Room [2].SetActive (false);
			Room [3].SetActive (false);
			Room [4].SetActive (false);
			Room [5].SetActive (false);
			Kitchen [0].SetActive (false);
			Kitchen [1].SetActive (false);
			Kitchen [2].SetActive (false);
			Kitchen [3].SetActive (false);
			Kitchen [4].SetActive (false);
			Kitchen [5].SetActive (false);
		}
	} // void urdate is done
}
