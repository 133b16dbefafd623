/*
 * Handles the mission-complete buttons, which reset the static score shared through _RectScript
 * before moving on. Menu and Next both store 1 under a dust_Level key, move LevelSelection
 * forward, and load the ManuBackUp scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionCompleteScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void ManuButton()
	{
		_RectScript.score = 0;
		// The key is offset by two from the current selection, so LevelSelection 5 sets
		// dust_Level7 to 1.
		PlayerPrefs.SetInt("dust_Level" + (PlayerPrefs.GetInt("LevelSelection") +2) , 1);
		// Selection 17 is the cap, where LevelSelection keeps its value; any other value goes up
		// by one.
		if (PlayerPrefs.GetInt("LevelSelection") == 17) 
		{
			PlayerPrefs.SetInt("LevelSelection" , PlayerPrefs.GetInt("LevelSelection"));
			Application.LoadLevel("ManuBackUp");
		} 
		else if (PlayerPrefs.GetInt("LevelSelection") != 17)
		{
			PlayerPrefs.SetInt("LevelSelection" , PlayerPrefs.GetInt("LevelSelection")+ 1);
			Application.LoadLevel("ManuBackUp");
		}
	}

	public void RestartButton()
	{
		// Reloads the active scene by its build index.
		Application.LoadLevel(Application.loadedLevel);
		_RectScript.score = 0;
	}

	public void NextButton()
	{
		_RectScript.score = 0;
		// Same unlock and advance as ManuButton, with debug logging added.
		PlayerPrefs.SetInt("dust_Level" + (PlayerPrefs.GetInt("LevelSelection") +2) , 1);
		if (PlayerPrefs.GetInt("LevelSelection") == 17) 
		{
			PlayerPrefs.SetInt("LevelSelection" , PlayerPrefs.GetInt("LevelSelection"));
			Debug.Log("This is In woking Conditions And Now the Playerprefs Is: " + PlayerPrefs.GetInt("LevelSelection"));
			Application.LoadLevel("ManuBackUp");
		} 
		else if (PlayerPrefs.GetInt("LevelSelection") != 17)
		{
			PlayerPrefs.SetInt("LevelSelection" , PlayerPrefs.GetInt("LevelSelection")+ 1);
			Debug.Log("LevelSelection : " + PlayerPrefs.GetInt("LevelSelection"));
			Application.LoadLevel("ManuBackUp");
		}
	}
}
