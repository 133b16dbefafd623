/*
 * Detects a failed mission with a trigger. When a collider not tagged "Rects" enters while
 * RayCastingForDetect.Flage is true, it sets the static Fail and turns off its own BoxCollider so
 * it fires once. Five seconds later it clears Flage and Fail. Its buttons reset the same shared
 * statics and then load the menu or reload the scene.
 */
using UnityEngine;

public class MissionFaileCoding : MonoBehaviour {
	/// <summary>
	/// This is static, so every instance and other scripts share one value, and it outlives scene
	/// loads until Start resets it.
	/// </summary>
	public static bool Fail;
	bool isMissionFailed=false;
	void OnEnable 	() {
	}
	void Start () {
		Fail = false;
		isMissionFailed = false;
		
	}
	void OnTriggerEnter(Collider OtherName){

		if (OtherName.gameObject.tag != "Rects" && RayCastingForDetect.Flage == true && !isMissionFailed) { 
			Fail = true;
			// Incorrect Box Entery
			Debug.Log ("Tag Of Other GameObject Shoud be Rect But It is: " + OtherName.transform.name + "Fail bool is :" + Fail);
			
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			
			Invoke ("isMissionFailedInvoke", 5f);
			
		}
	}
	
	
	//============ Update==================
	void Update () {

	
	}

	//=========================================//
	void isMissionFailedInvoke	(){
		
		RayCastingForDetect.Flage=false;
		Fail = false;
		isMissionFailed=false;
	}

	//======================== ManuButton()  ======
	public void MissionFailManuButton(){
		RayCastingForDetect.Flage=false;
		_RectScript.score=0;
		isMissionFailed=false;
		
		Fail = false;
		RayCastingForDetect.ObjectPicked=null;

		PlayerPrefs.SetInt("LevelSelection",PlayerPrefs.GetInt("LevelSelection"));
		
		Debug.Log("dust_Level: "+PlayerPrefs.GetInt("dust_Level"));
		Application.LoadLevel("ManuBackUp");



	}
	
	//=================Restart button===========
	public void RestartButtonMissionFailed(){
		
		Application.LoadLevel (Application.loadedLevel);
		_RectScript.score=0;
		SameFun ();
	}
	//================ Same Fun()          ==============
	void SameFun(){
		RayCastingForDetect.Flage=false;
		RayCastingForDetect.ObjectPicked=null;
		isMissionFailed=false;
		
		
		Fail = false;
	} // Same Fun()
}
