/*
 * Runs the main menu by switching five panels held in AllPrefebs, indices 0 to 4, on and off from
 * button handlers. Start hides panels 1 to 4 and leaves panel 0 in whatever state the scene gave
 * it. The FAQ, store and play handlers only swap panels. Each level handler writes a number from 0
 * to 17 under the PlayerPrefs key "LevelSelection" and then loads the scene
 * "GamePlayUpDateWorking", where Main_Script reads that key to pick which object to show.
 * AllPrefebs needs at least five entries, or these handlers throw IndexOutOfRangeException.
 */
using UnityEngine;
using UnityEngine.UI;

public class Main_Manu_Script : MonoBehaviour {

	/// <summary>
	/// Assigned in the Inspector. Every handler addresses slots by fixed index, so reordering the
	/// array changes which panel each button shows or hides.
	/// </summary>
	public GameObject[] AllPrefebs;
	void Start () {

		AllPrefebs [1].SetActive (false);
		AllPrefebs [2].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [4].SetActive (false);

		// Invoke finds the method by its string name, so if ShowChartboost is renamed without
		// changing this string, the delayed call no longer reaches it.
		Invoke ("ShowChartboost", 2f);

	}
	void ShowChartboost ()
	{
	}
	/// <summary>
	/// Shows panel 3 and hides 0 and 1, leaving panels 2 and 4 as they were.
	/// </summary>
	public void PlayBtn()
	{

		AllPrefebs [3].SetActive (true);
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
	}
	/// <summary>
	/// Shows panel 1 and hides 0 and 4; FAQ_Back_Button reverses exactly these three slots.
	/// </summary>
	public void GO_FAQ_Buttton()
	{

		AllPrefebs [0].SetActive (false);
		AllPrefebs [1].SetActive (true);
		AllPrefebs [4].SetActive (false);
	}
	public void FAQ_Back_Button()
	{

		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (true);
		AllPrefebs [4].SetActive (false);
	}
	/// <summary>
	/// Shows panel 4 and hides every other slot; StoreBackButton restores panel 0 and hides all the
	/// rest, 4 included.
	/// </summary>
	public void StoreButton()
	{
		AllPrefebs [4].SetActive (true);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [1].SetActive (false);
		AllPrefebs [2].SetActive (false);
		AllPrefebs [3].SetActive (false);
	}
	public void StoreBackButton()
	{
		AllPrefebs [0].SetActive (true);
		AllPrefebs [1].SetActive (false);
		AllPrefebs [2].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [4].SetActive (false);
	}
	#region  Bottel
	/// <summary>
	/// Every level handler below has this same shape and differs only in the number stored: 0 here,
	/// 1 to 5 for Kitchen, 6 to 11 for Living Room, 12 to 17 for ComputerTable. In the next scene,
	/// 0 shows Kitchen[0].
	/// </summary>
	public void BottelBtnWork()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		// The key is written before LoadLevel so that Main_Script in the loaded scene reads the
		// new value. PlayerPrefs keeps it in memory, so that read works without a Save call.
		PlayerPrefs.SetInt ("LevelSelection", 0);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	#endregion

	#region Kitchen
	public void GlassButton()
	{

		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 1);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void KnifeButton()
	{

		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);

		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 2);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void FruitButton()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 3);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void JuiceButton()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 4);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void PlateButton()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 5);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	#endregion

	#region Living Room
	/// <summary>
	/// Living Room values start at 6. This one shows Room[0] in the next scene, and 11 from
	/// BookButtonLiving shows Room[5].
	/// </summary>
	public void BottleButtonLiving()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 6);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void CanButtonLiving()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 7);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void CoffeeButtonLiving()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 8);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void GlassButtonLiving()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 9);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void MagzineButtonLiving()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 10);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void BookButtonLiving()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 11);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	#endregion

	#region ComputerTable
	/// <summary>
	/// 12 shows ComputerTable[0]. A new level needs both a handler here and a matching branch in
	/// Main_Script.Update, which has no branch above 17.
	/// </summary>
	public void MouseButtonComputer()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 12);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void TabButtonComputer()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 13);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void USBButtonComputer()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 14);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void MobileButtonComputer()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 15);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void CoffeeButtonComputer()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 16);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}
	public void BooksButtonComputer()
	{
		AllPrefebs [1].SetActive (false);
		AllPrefebs [0].SetActive (false);
		AllPrefebs [3].SetActive (false);
		AllPrefebs [2].SetActive (true);
		PlayerPrefs.SetInt ("LevelSelection", 17);
		Application.LoadLevel ("GamePlayUpDateWorking");
	}

	#endregion


	/// <summary>
	/// Calls a Java method named Exit on the Unity Android player's current activity; the using
	/// blocks dispose both Java object references afterwards. There is an activity to reach only in
	/// an Android build.
	/// </summary>
	public void Exit()
	{
		Debug.Log("-------------退出-------------");
		using (AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject currentActivity=jc.GetStatic<AndroidJavaObject>("currentActivity")){ 
				currentActivity.Call("Exit");
			}}
	}
}
