/*
 * Keeps a health total that drops by 10 each time this object's trigger is entered by anything not
 * tagged PlayerDroneBaby, ThisObj, Roof or floor. Each such hit also plays the crunch clip and
 * shows one of three images, picked at random, for about a second. Health is static, so it is
 * shared with other scripts, and Update writes it to the Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class JustCheckCollision : MonoBehaviour {

	public Text Health;	
	string NameOfCollidingObject;
	/// <summary>
	/// Reset to 100 in Start and not clamped, so eleven hits from 100 show -10.
	/// </summary>
	public static int HealthCount = 0;

	/// <summary>
	/// Only ever set to true by this class.
	/// </summary>
	public static bool CheckDronHight;
	/// <summary>
	/// Needs at least three elements; every method indexes 0 to 2.
	/// </summary>
	public GameObject[] ThreeHealthPngs;
	public int HealthPng;

	public AudioClip Cruch;
	AudioSource TriggerAudio;

	// Use this for initialization
	void Start () {
	
		TriggerAudio = GetComponent<AudioSource> ();
		HealthCount = 100;
		ThreeHealthPngs [0].SetActive (false);
		ThreeHealthPngs [1].SetActive (false);
		ThreeHealthPngs [2].SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
		Health.text = "" + HealthCount;

	}

	void OnTriggerStay(Collider other)
	{
		if (other.transform.tag == "Roof" || other.transform.tag=="floor") 
		{
			CheckDronHight = true;
			Debug.Log ("CheckDronHight: "+CheckDronHight);
		}
	}


	void OnTriggerEnter(Collider other)
	{
		NameOfCollidingObject=other.transform.name;

		Debug.Log(other.transform.name);
		Debug.Log (other.gameObject.tag);

		// Picked and scheduled on every entry, ignored tags included. The delayed hide is not
		// cancelled, so a hit at 0.5 s has its image hidden by the earlier hit's call at 1 s.
		HealthPng = Random.Range (0, 3);
		Invoke ("HealthPngOffHere", 1);

		if (other.gameObject.tag == "PlayerDroneBaby" || other.gameObject.tag=="ThisObj") 
		{
			Debug.Log ("tage Of Object is : " + other.transform.tag);

			TriggerAudio.Stop ();	
			HealthCount= HealthCount;
			ThreeHealthPngs [0].SetActive (false);
			ThreeHealthPngs [1].SetActive (false);
			ThreeHealthPngs [2].SetActive (false);
		}

		else if(other.gameObject.tag == "Roof" || other.gameObject.tag=="floor")
		{
			TriggerAudio.Stop ();	
			HealthCount= HealthCount;
			ThreeHealthPngs [0].SetActive (false);
			ThreeHealthPngs [1].SetActive (false);
			ThreeHealthPngs [2].SetActive (false);
		}
		else
		{
			TriggerAudio.PlayOneShot (Cruch);
			HealthCount = HealthCount - 10;		

			Debug.Log (HealthPng);
			if (HealthPng == 0) 
			{
				ThreeHealthPngs [0].SetActive (true);
				ThreeHealthPngs [1].SetActive (false);
				ThreeHealthPngs [2].SetActive (false);
			}
			else if(HealthPng==1) 
			{
				ThreeHealthPngs [0].SetActive (false);
				ThreeHealthPngs [1].SetActive (true);
				ThreeHealthPngs [2].SetActive (false);
			}
			else if( HealthPng == 2) 
			{
				ThreeHealthPngs [0].SetActive (false);
				ThreeHealthPngs [1].SetActive (false);
				ThreeHealthPngs [2].SetActive (true);
			}		
		}
	}

	/// <summary>
	/// Called by name through Invoke, so renaming it breaks that call.
	/// </summary>
	void HealthPngOffHere()
	{
		ThreeHealthPngs [0].SetActive (false);
		ThreeHealthPngs [1].SetActive (false);
		ThreeHealthPngs [2].SetActive (false);
	}


}
