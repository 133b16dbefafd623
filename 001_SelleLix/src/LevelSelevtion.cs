/*
 * Runs a level-select menu with three panels, an unlock prompt and a grid of eighteen level
 * buttons. Button handlers switch which panel is shown. ShowUnLockBoard records the requested
 * level in the static unlockNum and opens the prompt, whose button hides the prompt and calls
 * AdManager.Instance.Unlock. Every frame, each level button whose PlayerPrefs flag is set is
 * swapped from its locked to its unlocked form.
 */
using UnityEngine;
using UnityEngine.UI; 

public class LevelSelevtion : MonoBehaviour {

	public GameObject UnlockGameObject;
	public Button UnlockButton;
	public GameObject[] Lock;
	/// <summary>
	/// Static, so it keeps its value after BackToManuButton reloads the scene.
	/// </summary>
	public static string unlockNum = "0";
	public GameObject[] Panel;

	//for de_aztec Level
	public GameObject[] de_aztec_UnLockedButton;
	/// <summary>
	/// Index i here and in the unlocked array matches key dust_Level(i+1); both need eighteen
	/// elements.
	/// </summary>
	public GameObject[] de_aztec_LockedButton;


	// Use this for initialization
	void Start () {
		// Panel[0] keeps whatever state the scene gives it; Panel needs at least three elements.
		Panel [1].SetActive (false);
		Panel [2].SetActive (false);
		UnlockButton.onClick.AddListener (() => {
			UnlockGameObject.SetActive (false);
			AdManager.Instance.Unlock();
		});	
	}

	public void ShowUnLockBoard(string num)
	{
		unlockNum = num;
		UnlockGameObject.SetActive (true);
	}

	// Update is called once per frame
	void Update () {

		De_Aztec_LevelHandler();
	}

	/// <summary>
	/// Leaves the same state as BackPanal02, with only the middle panel shown.
	/// </summary>
	public void NextPenal01()
	{
		Panel [0].SetActive (false);
		Panel [1].SetActive (true);
		Panel [2].SetActive (false);
	}

	public void NextPenal02()
	{
		Panel [0].SetActive (false);
		Panel [1].SetActive (false);
		Panel [2].SetActive (true);
	}

	public void BackPanal01()
	{
		Panel [0].SetActive (true);
		Panel [1].SetActive (false);
		Panel [2].SetActive (false);
	}

	public void BackPanal02()
	{
		Panel [0].SetActive (false);
		Panel [1].SetActive (true);
		Panel [2].SetActive (false);
	}

	public void BackToManuButton()
	{
		// Reloading the current scene runs Start again, so the menu returns to its initial panels.
		Application.LoadLevel (Application.loadedLevel);
	}

	void De_Aztec_LevelHandler()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so level 1 is unlocked even before its
		// key is saved; the other levels need exactly 1.
		if (PlayerPrefs.GetInt ("dust_Level1") == 0 || PlayerPrefs.GetInt ("dust_Level1") == 1) {
			// Buttons are only ever switched to unlocked here; a flag that goes back to 0 does not
			// relock them.
			de_aztec_UnLockedButton [0].SetActive (true);
			de_aztec_LockedButton [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level2") == 1) {
			de_aztec_UnLockedButton [1].SetActive (true);
			de_aztec_LockedButton [1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level3") == 1) {
			de_aztec_UnLockedButton [2].SetActive (true);
			de_aztec_LockedButton [2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level4") == 1) {
			de_aztec_UnLockedButton [3].SetActive (true);
			de_aztec_LockedButton [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level5") == 1) {
			de_aztec_UnLockedButton [4].SetActive (true);
			de_aztec_LockedButton [4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level6") == 1) {
			de_aztec_UnLockedButton [5].SetActive (true);
			de_aztec_LockedButton [5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level7") == 1) {
			de_aztec_UnLockedButton [6].SetActive (true);
			de_aztec_LockedButton [6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level8") == 1) {
			de_aztec_UnLockedButton [7].SetActive (true);
			de_aztec_LockedButton [7].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level9") == 1) {
			de_aztec_UnLockedButton [8].SetActive (true);
			de_aztec_LockedButton [8].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level10") == 1) {
			de_aztec_UnLockedButton [9].SetActive (true);
			de_aztec_LockedButton [9].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level11") == 1) {
			de_aztec_UnLockedButton [10].SetActive (true);
			de_aztec_LockedButton [10].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level12") == 1) {
			de_aztec_UnLockedButton [11].SetActive (true);
			de_aztec_LockedButton [11].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level13") == 1) {
			de_aztec_UnLockedButton [12].SetActive (true);
			de_aztec_LockedButton [12].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level14") == 1) {
			de_aztec_UnLockedButton [13].SetActive (true);
			de_aztec_LockedButton [13].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level15") == 1) {
			de_aztec_UnLockedButton [14].SetActive (true);
			de_aztec_LockedButton [14].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level16") == 1) {
			de_aztec_UnLockedButton [15].SetActive (true);
			de_aztec_LockedButton [15].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level17") == 1) {
			de_aztec_UnLockedButton [16].SetActive (true);
			de_aztec_LockedButton [16].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level18") == 1) {
			de_aztec_UnLockedButton [17].SetActive (true);
			de_aztec_LockedButton [17].SetActive (false);
		}
	}
}
