/*
 * Runs one player-controlled craft through a timed chain of delivery missions. Awake and Start
 * restore the saved level, mission index and camera mode from PlayerPrefs, fill the per-mission
 * timers and start new_msn. From then on Update handles the timer, hovering, raycasts, movement
 * and pickups each frame. pakro parents an item to chain and sutto releases it. sutto then starts
 * chota_lvl or lvl_complete, which save stars and start new_msn for the next target. The shared
 * state is cobj, otp, lvl, lvl_chota, desi_lvl and bonus, and OnGUI draws all of it as a HUD in
 * one centred layout or two side-by-side copies.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;

public class kontroller : MonoBehaviour
{

	/// <summary>
	/// Update spins these each frame. For object names containing "2" it turns entries 0 to 5 about
	/// local y, and for names containing "1", "4" or "5" it turns entries 0 to 3 about local z, so
	/// the scene must supply that many.
	/// </summary>
	public GameObject[] fan = new GameObject[4];

	/// <summary>
	/// One item group per level, and only the one at index lvl is active. Each child is an item
	/// whose child 0 is a marker that new_msn and sutto switch on for items matching otp.
	/// </summary>
	public GameObject[] lvls = new GameObject[3];
	/// <summary>
	/// Receiver groups per level. Child lvl_chota of the active group is the current mission's
	/// target, and its name after the first five characters becomes otp.
	/// </summary>
	public GameObject[] lvls_rec = new GameObject[3];

	/// <summary>
	/// The carried item, or null when nothing is held. pakro grabs only while it is null, and sutto
	/// clears it on every drop.
	/// </summary>
	private GameObject cobj;
	/// <summary>
	/// Receives a "smaster" message carrying the clip to play for pick, drop and wrong drop.
	/// </summary>
	public GameObject smaster;
	/// <summary>
	/// Its children, indexed by desi_lvl, hold the items for bonus missions. sutto treats an empty
	/// child as a finished bonus mission.
	/// </summary>
	public GameObject bonus_obj;
	public GameObject bonus_rec;
	/// <summary>
	/// In cam_state 2, Update moves this camera to a fixed point for the area named in pos_handle.
	/// </summary>
	public GameObject cb_cam;
	public GameObject cb_ka_baap;
	/// <summary>
	/// Carried items are parented here so they move with the craft.
	/// </summary>
	public GameObject chain;
	// Set from the scene: GameObject.Find does not find them while they are inactive.
	public GameObject MCaim;
	public GameObject Next;

	/// <summary>
	/// Area name that Update derives from the x and z position. It only matters in cam_state 2.
	/// </summary>
	string pos_handle = "lounge";

	/// <summary>
	/// Scales the forward force and the turning torque (divided by 8), and also bounds the pitch
	/// angle kept in jhukao_mango.
	/// </summary>
	public float power_taqat;
	/// <summary>
	/// Lerp factor that brakes linear velocity toward zero while app is false. It restarts at 0 on
	/// each forward or back input and grows by deltaTime/2, so braking strengthens the longer the
	/// input stays released.
	/// </summary>
	float fwd_bwd_mango;
	/// <summary>
	/// The same kind of braking factor for angular velocity. It grows by deltaTime/4 while there is
	/// no horizontal input.
	/// </summary>
	float roto_mango;
	/// <summary>
	/// Pitch in degrees written straight into eulerAngles.x. It tilts while vertical input is held
	/// and eases back toward 0 when it is released.
	/// </summary>
	float jhukao_mango;
	int temp_ind;

	/// <summary>
	/// Index of the active level group. Awake restores it and lvl_complete increments it only while
	/// it is below 2.
	/// </summary>
	int lvl;
	/// <summary>
	/// Mission index inside the current level, used as the child index into lvls_rec[lvl].
	/// chota_lvl increments it and lvl_complete resets it to 0.
	/// </summary>
	int lvl_chota;
	/// <summary>
	/// Child count of the active item group, refreshed every Update. Picked items are reparented to
	/// chain, so when the last item is being carried this is already 0 and sutto treats the drop as
	/// the end of the level.
	/// </summary>
	int cc;
	/// <summary>
	/// Camera mode. The C key, joystick button 2 or "ccam" cycles it 0, 1, 2, 0, and each change is
	/// saved to PlayerPrefs.
	/// </summary>
	int cam_state;
	/// <summary>
	/// Overall mission index 0 to 23. It indexes taem, ctaem and otps and names the PlayerPrefs key
	/// that holds that mission's best stars.
	/// </summary>
	int desi_lvl;

	/// <summary>
	/// True only when the forward ray hits something not tagged "sutto". It decides whether
	/// vertical input pitches the craft or only lets it push backward.
	/// </summary>
	bool can_move;
	bool osc;

	/// <summary>
	/// Static flag that sutto checks to tell a correct drop from a wrong one. This class only ever
	/// clears it: after a correct drop and before each new mission.
	/// </summary>
	public static bool sahi_phenka;

	/// <summary>
	/// Hit comes from the forward ray and Hit2 from the short downward ray. Both persist between
	/// frames unless a raycast overwrites them.
	/// </summary>
	RaycastHit Hit;
	RaycastHit Hit2;

	public AudioSource mcam;
	public AudioClip drop;
	public AudioClip pick;
	public AudioClip galat;

	/// <summary>
	/// Remaining seconds per mission, counted down by Update for index desi_lvl only.
	/// </summary>
	float[] taem = new float[24];
	/// <summary>
	/// Full length of each mission, copied from taem in Start. It is the base for the star
	/// thresholds and for btry.
	/// </summary>
	float[] ctaem = new float[24];

	/// <summary>
	/// Gates the countdown, turning and the HUD. chota_lvl and lvl_complete clear it, and falsi
	/// sets it again one scaled second later.
	/// </summary>
	bool can_play;
	/// <summary>
	/// True only for missions 3, 7, 11, 15, 19 and 23, which use bonus_obj and bonus_rec instead of
	/// the level groups.
	/// </summary>
	bool bonus;
	/// <summary>
	/// Once set, input and the countdown stop, and Update reloads the scene when ttr falls below 1.
	/// </summary>
	bool isgo;
	/// <summary>
	/// Shows the pause screen with its menu and resume buttons in OnGUI.
	/// </summary>
	bool isgp;

	public GUIStyle ls;
	public GUIStyle infos;

	/// <summary>
	/// OnGUI scales every rectangle from this 1280 by 800 design size to the real screen.
	/// </summary>
	float native_width = 1280;
	float native_height = 800;

	int stars;
	public Material mat;
	/// <summary>
	/// Fade direction: true raises the overlay material's alpha, false lowers it. fade says whether
	/// a fade is running.
	/// </summary>
	bool fin_fout;
	bool fade;

	string infoo;
	bool infoo_show;

	/// <summary>
	/// Total stars: the sum of the values saved under keys "0" to "23", minus "kharcha_pani",
	/// computed once in Awake.
	/// </summary>
	int tstars;

	/// <summary>
	/// Current target name. Items match when their name contains it, and the HUD shows it as text.
	/// </summary>
	string otp;
	/// <summary>
	/// Remaining mission time as a percentage of its full length, shown on the HUD.
	/// </summary>
	float btry;

	public Texture time_bg;
	public Texture power_bg;
	public Texture Health_bg;
	public Texture star_bg;
	public Texture otp_bg;
	public Texture mc;
	public Texture to;
	public Texture alc;

	public Texture[] otps = new Texture[24];
	public Texture wrong_item;
	public Texture drop_to_target;
	public Texture searching;

	/// <summary>
	/// mcmc shows the mission-complete banner and als the all-cleared banner while infoo_show is
	/// set.
	/// </summary>
	bool mcmc;
	bool picko;

	bool als;

	public GUIStyle uns;

	/// <summary>
	/// Seconds left before the scene reloads once isgo is set. Timeout sets it to 6, so the reload
	/// comes about five real seconds later.
	/// </summary>
	float ttr;
	/// <summary>
	/// Torque multiplier for turning. It is 1 at rest and drops by deltaTime while turning, clamped
	/// to 0..1. After 0.5 s of steady turning, torque is at half strength, and after 1 s it is
	/// gone.
	/// </summary>
	float roto_ambb;
	bool cheez_k_gird;
	bool rec_k_gird;

	/// <summary>
	/// Phase of the hover bob, advanced by 0.0005 per unpaused frame rather than by time.
	/// </summary>
	float ppp;
	bool unn;
	bool app;

	public SmoothFollow smf;

	/// <summary>
	/// Set when sutto releases an item so the downward ray cannot grab it again at once. It clears
	/// on the first frame that ray hits nothing.
	/// </summary>
	bool chichi;
	/// <summary>
	/// Chooses the OnGUI layout: true draws one centred HUD, false draws two copies centred on x
	/// 320 and x 960.
	/// </summary>
	public bool single_screen;

	/// <summary>
	/// Start writes this to "HealthAmount", which the HUD displays.
	/// </summary>
	public int HealthFull = 100;

	/// <summary>
	/// Grows by 2 per second. Each whole step therefore lasts 0.5 s, and the parity of its floor
	/// makes the carry hints blink on and off every half second.
	/// </summary>
	float mana;

	public Texture gp;
	public GUIStyle menu_btn;
	public GUIStyle resume_btn;

	public Texture bgbg;

	/// <summary>
	/// The next Update recomputes btry from the refilled time, so the HUD shows 100%.
	/// </summary>
	public void BetteryFull()
	{
		// Refills the current mission's time to its full length.
		taem[desi_lvl] = ctaem[desi_lvl];
		// btry still holds the value from the last Update at this point.
		Debug.Log("Betry your :" + btry);
	}
	/// <summary>
	/// Clears the banners and sets isgo, so the Update countdown reloads the scene. ttr is not set
	/// here: if it still holds its default 0, the reload happens on the next frame.
	/// </summary>
	public void NextButton()
	{
		single_screen = true;
		als = false;
		mcmc = false;
		infoo_show = true;
		isgo = true;
	}
	/// <summary>
	/// A timeScale of 0 makes Time.deltaTime 0, which halts the countdown, the hover step and
	/// physics. The resume button in OnGUI sets it back to 1.
	/// </summary>
	public void puse()
	{
		Time.timeScale = 0;
		isgp = true;
	}
	public void MakeActiveObject()
	{
		MCaim.SetActive(true);
		Next.SetActive(true);
	}

	/// <summary>
	/// Oscillates between aMin and aMax. For example, aValue 0.01 with range 9.992..10.008 gives
	/// Mathf.PingPong(0.01, 0.016) + 9.992 = 10.002.
	/// </summary>
	public float PingPong (float aValue, float aMin, float aMax)
    {
        return Mathf.PingPong(aValue, aMax - aMin) + aMin;
    }
	/// <summary>
	/// Grabs an item only when nothing is carried, so extra downward hits while holding one are
	/// ignored.
	/// </summary>
	public void pakro(GameObject cheez)
	{
		if(cobj == null)
		{
			// Outside bonus missions, the highlight marker is hidden once the item is picked up.
			if(!bonus)
				cheez.transform.GetChild(0).gameObject.SetActive(false);
		     cheez.transform.parent = chain.transform;
			// The Rigidbody is removed so the item follows chain instead of being simulated. sutto
			// adds one back on release.
			if(cheez.GetComponent(typeof(Rigidbody))!=null)
				Destroy(cheez.GetComponent(typeof(Rigidbody)));
			smaster.SendMessage("smaster",pick);
			cobj = cheez;
			// Character code of the name's first letter minus 48, so a name starting with '3'
			// gives 3.
			temp_ind = cobj.name[0];
			temp_ind =temp_ind -48;
		}
	}
	/// <summary>
	/// Releases the carried item. A correct drop detaches it for good and may finish the mission or
	/// level. A wrong drop returns it to its group so it can be picked up again.
	/// </summary>
	public void sutto()
	{
		if(cobj!= null)
		{
			// While chichi is set, the down ray in Update will not pick anything up, so the item
			// being released is not grabbed again; it is cleared once the ray meets nothing.
			chichi = true;
			// Adding a Rigidbody back lets the released item fall under physics.
			if(cobj.GetComponent(typeof(Rigidbody))==null)
				cobj.AddComponent(typeof(Rigidbody));

			if(sahi_phenka)
			{
				smaster.SendMessage("smaster",drop);
				sahi_phenka = false;
				print("1st Sahi phenka");
				cobj.transform.parent = null;
				// Clearing the "pick" tag stops the downward ray from picking this item up again.
				cobj.tag = "Untagged";
				cobj = null;
				if(bonus)
				{
					print("2nd Sahi phenka");
					// The bonus mission ends only when its group has no items left. Correct drops
					// are unparented, so every delivered item leaves the group.
					if(bonus_obj.transform.GetChild(desi_lvl).childCount == 0)
					{
						print("3rd Sahi phenka");
						StartCoroutine(chota_lvl());
					}
				}
				else
					if(cc == 0)
				{
					print("4th Sahi phenka");
					// The current receiver is hidden before lvl_complete switches groups, because
					// lvl_complete does not hide it itself.
					lvls_rec[lvl].transform.GetChild(lvl_chota).gameObject.SetActive(false);
			 	   StartCoroutine(lvl_complete());
				}
				else
				{
					print("5th Sahi phenka");
			      StartCoroutine(chota_lvl());
				}
			}
			else
			{
				print("1st galt phenka");
				smaster.SendMessage("smaster",galat);


				// The wrongly dropped item keeps its tag and goes back under its group, so cc and
				// the bonus empty-check count it again.
				if(bonus)
				{
					print("2nd galt phenka");
				     cobj.transform.parent = bonus_obj.transform.GetChild(desi_lvl).gameObject.transform;
				     cobj = null;
				}
				else
				{
					print("3rd galt phenka");
				     cobj.transform.parent = lvls[lvl].transform;
				    cobj = null;
				}
				if(!bonus)
				{
					print("4th galt phenka");
				     // Turns the markers back on for every item matching otp, since pakro hid the
				     // marker when the item was picked.
				     for(int i = 0;i< lvls[lvl].transform.childCount;i++)
				     {
						if(lvls[lvl].transform.GetChild(i).gameObject.name.Contains(otp))
						{
							print("5th galt phenka");
						lvls[lvl].transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(true);	
						}
				     }
				}
			}
		}
	}
	public void Awake() {

		Time.timeScale = 1;

		// A "nojs" value of 0 selects the single HUD. Any other value selects the split layout and
		// sends "sasti_baat" false to the camera.
		if(PlayerPrefs.GetInt("nojs",0) == 0)
		{

		osc = false;
		single_screen = true;
		}
		else
		{
		osc = true;

		single_screen = false;
		cb_cam.SendMessage("sasti_baat",false);
		}
		// The camera stays off until Start has activated the right level group.
		cb_cam.SetActive(false);
		// The overlay starts fully opaque, and the first new_msn fades it out.
		mat.color = new Color(mat.color.r,mat.color.g,mat.color.b,1);
		lvl = PlayerPrefs.GetInt("lvl",0);
		desi_lvl = PlayerPrefs.GetInt("desi_lvl",0);
		lvl_chota =	PlayerPrefs.GetInt("lvl_chota",0);


		// Starting position per level. Any lvl above 1 uses the third point.
		if(lvl == 0)
		{
			transform.position = new Vector3(67,12,17);
		}
		else if(lvl == 1)
		{
			transform.position = new Vector3(80,14,19);
		}
		else
		{
			transform.position = new Vector3(94,14,21);
		}



		// Sums the best stars for missions 0 to 23, with 0 for any mission never saved.
		for(int i =0;i<24;i++)
			tstars +=PlayerPrefs.GetInt(i+"",0);
		tstars -=PlayerPrefs.GetInt("kharcha_pani");
	}

	// Use this for initialization
	public void Start () {

		// Mission lengths in seconds. Timeout fires once the value drops below 1, so 181 gives
		// about 180 playable seconds. The HUD shows 181 as "03:01" on the first frame.
		taem[0] = 181;
		taem[1] = 181;
		taem[2] = 151;
		taem[3] = 151;
		taem[4] = 91;
		taem[5] = 91;
		taem[6] = 91;
		taem[7] = 91;
		taem[8] = 61;
		taem[9] = 61;
		taem[10] = 61;
		taem[11] = 46;
		taem[12] = 61;
		taem[13] = 61;
		taem[14] = 61;
		taem[15] = 46;
		taem[16] = 61;
		taem[17] = 51;
		taem[18] = 51;
		taem[19] = 41;
		taem[20] = 51;
		taem[21] = 51;
		taem[22] = 41;
		taem[23] = 46;


		for(int i =0;i<24;i++)
			ctaem[i] = taem[i];

		sahi_phenka = false;
		// The HUD shows health from "HealthAmount".
		PlayerPrefs.SetInt("HealthAmount",HealthFull);
		cam_state = PlayerPrefs.GetInt("cam_state",0);
		// Activates only the group pair for the saved level and turns every other pair off.
		for(int i =0;i<5;i++)
		{
			if(lvl == i)
			{
				lvls[i].SetActive(true);
				lvls_rec[i].SetActive(true);
			}
			else
			{
				lvls[i].SetActive(false);
				lvls_rec[i].SetActive(false);
			}
		}
		// A level started from a later tile counts the missions before it as delivered: their
		// items leave the group, so cc reaches 0 when the level's last mission is dropped.
		for(int i = 0;i<lvl_chota;i++)
			for(int j = 0;j< lvls[lvl].transform.childCount;j++)
				if(lvls[lvl].transform.GetChild(j).gameObject.name.Contains(lvls_rec[lvl].transform.GetChild(i).gameObject.name.Substring(5)))
					Destroy(lvls[lvl].transform.GetChild(j).gameObject);
		cb_cam.SetActive(true);

		// can_play is set before new_msn so the countdown runs while the first target banner is
		// showing.
		can_play = true;

		StartCoroutine(new_msn());
	}

	// Update is called once per frame
	public void Update()
	{
		mana+=Time.deltaTime*2;
		// Outside bonus missions, the current receiver is visible only while the carried item
		// matches otp.
		if(!bonus)
		{
		if((cobj!=null)&&(cobj.name.Contains(otp)))
			lvls_rec[lvl].transform.GetChild(lvl_chota).gameObject.SetActive(true);
		else
			lvls_rec[lvl].transform.GetChild(lvl_chota).gameObject.SetActive(false);
		}
		if(!unn)
		{
			if(Time.timeScale!=0)
			{
		ppp+=0.0005f;
		// Because the range is centred on the current y, each frame shifts y by
		// Mathf.PingPong(ppp, 0.016) - 0.008, a step between -0.008 and +0.008.
		float hajmola = PingPong(ppp,transform.position.y-0.008f,transform.position.y+0.008f);
		Vector3 kaam = transform.position;
		kaam.y = hajmola ;
		transform.position = kaam;
			}
	}
	if(isgo)
	{
		// Unscaled time is used because timeout and the final mission set timeScale to 0.
		ttr-=Time.unscaledDeltaTime;
		if(ttr<1)
			Application.LoadLevel(Application.loadedLevelName);

	}

	// fade_in raises alpha by 0.075 per frame, reaching 1 in about 14 frames. fade_out lowers it
	// by 0.01 per frame, taking about 100 frames.
	if(fade)	
	{
			if(fin_fout)
			{
				if(mat.color.a<1)
				{
				
					mat.color = new Color(mat.color.r,mat.color.g,mat.color.b,mat.color.a + 0.075f);
				}
				else
				{
					fade = false;
				}
			}
			else
			{
				if(mat.color.a>0)
				{
				
					mat.color = new Color(mat.color.r,mat.color.g,mat.color.b,mat.color.a - 0.01f);
				}
				else
				{
				fade = false;
				}
			}
	   }
			
		// Only the current mission's timer runs. When it drops below 1, the overlay fades in,
		// input stops, time freezes and the reload countdown starts.
		if(taem[desi_lvl]>1)//time
		{
			if(!isgo && can_play)
				taem[desi_lvl] -=Time.deltaTime;
		}
		else
		{
			if((taem[desi_lvl]<1)&&(!isgo))
			{
			fade_in();
			ttr=6;
				isgo = true;
				Time.timeScale = 0;
			}
		}

		// For example, 90.5 seconds left of 181 gives 50.
		btry = taem[desi_lvl]*100/ctaem[desi_lvl];

		// The checks run in order, and each later match overrides the earlier ones. At x 70, z 35
		// only the lobby test passes, and at x 90, z 20 the room1 test sets the final value.
		if(transform.position.x<86.5f)
		{
			if(transform.position.z<31)
				pos_handle = "lounge";
		}
		if(transform.position.x<67.5f)
		{
			if(transform.position.z>31)
				pos_handle = "room2";
		}
		if(transform.position.x>67.5f)
		{
			if(transform.position.z>31)
				pos_handle = "lobby";
		}
		if(transform.position.x>86.5f)
		{
			if(transform.position.z<31)
				pos_handle = "room1";
		}

if(cam_state == 2)
{
		if(pos_handle.Equals("lounge"))
			cb_cam.transform.position = new Vector3(75,15,20);
		else if(pos_handle.Equals("lobby"))
			cb_cam.transform.position = new Vector3(70,15,35);
		else if(pos_handle.Equals("room1"))
			cb_cam.transform.position = new Vector3(94,15,20);
		else if(pos_handle.Equals("room2"))
			cb_cam.transform.position = new Vector3(64,15,32);

}
		if(!isgo)
		{
			// The drop fires on the F key or joystick button 3 being released, or on the "drop"
			// button press.
			if((Input.GetKeyUp(KeyCode.JoystickButton3))||(Input.GetKeyUp(KeyCode.F)||CnControls.CnInputManager.GetButtonDown("drop")))
				sutto();
			if((Input.GetKeyUp(KeyCode.JoystickButton2))||(Input.GetKeyUp(KeyCode.C))||CnControls.CnInputManager.GetButtonDown("ccam"))
			{
				if(cam_state == 0)
				{
                    cam_state = 1;

					PlayerPrefs.SetInt("cam_state",cam_state);

				}

				else if(cam_state == 1)
				{
                    cam_state = 2;
					PlayerPrefs.SetInt("cam_state",cam_state);
				}

				else if(cam_state == 2)
				{
				    cam_state = 0;
					PlayerPrefs.SetInt("cam_state",cam_state);
				}

			}

		}
			cc = lvls[lvl].transform.childCount;

			// Ray origins and lengths depend on which digit the object's name contains. The first
			// match from "1" to "5" wins, and if none matches, Hit and Hit2 keep their last
			// values.
			if(gameObject.name.Contains("1"))
			{
             print("This is Red Ray Calling1");
			  Debug.DrawRay(transform.TransformPoint (Vector3.forward * 0.5f), transform.TransformDirection(Vector3.forward) * 0.3f, Color.red);
				
				Physics.Raycast(transform.TransformPoint (Vector3.forward * 0.5f), transform.TransformDirection(Vector3.forward), out Hit, 0.3f) ;
				
			   Debug.DrawRay(transform.TransformPoint (Vector3.down * 0.214f), transform.TransformDirection(Vector3.down) * 0.02f, Color.green);
				
				Physics.Raycast(transform.TransformPoint (Vector3.down * 0.214f), transform.TransformDirection(Vector3.down), out Hit2, 0.02f) ;
			}

			else if(gameObject.name.Contains("2"))
			{
             print("This is Red Ray Calling2");
			Debug.DrawRay(transform.TransformPoint (Vector3.forward * 0.7f), transform.TransformDirection(Vector3.forward) * 0.3f, Color.red);
				
				Physics.Raycast(transform.TransformPoint (Vector3.forward * 0.7f), transform.TransformDirection(Vector3.forward), out Hit, 0.3f) ;
				
		       	Debug.DrawRay(transform.TransformPoint (Vector3.down * 0.41f), transform.TransformDirection(Vector3.down) * 0.02f, Color.green);
				
				Physics.Raycast(transform.TransformPoint (Vector3.down * 0.41f), transform.TransformDirection(Vector3.down), out Hit2, 0.02f) ;
		}

			else if(gameObject.name.Contains("3"))
			{
             print("This is Red Ray Calling3");
			Debug.DrawRay(transform.TransformPoint (Vector3.forward * 0.6f), transform.TransformDirection(Vector3.forward) * 0.3f, Color.red);
				
				Physics.Raycast(transform.TransformPoint (Vector3.forward * 0.6f), transform.TransformDirection(Vector3.forward), out Hit, 0.3f);
				
            	Debug.DrawRay(transform.TransformPoint (Vector3.down * 0.39f), transform.TransformDirection(Vector3.down) * 0.02f, Color.green);
				
				Physics.Raycast(transform.TransformPoint (Vector3.down * 0.39f), transform.TransformDirection(Vector3.down), out Hit2, 0.02f) ;
		}

			else if(gameObject.name.Contains("4"))
			{
             print("This is Red Ray Calling4");
			   Debug.DrawRay(transform.TransformPoint (Vector3.forward * 0.45f), transform.TransformDirection(Vector3.forward) * 0.3f, Color.red);
				
				Physics.Raycast(transform.TransformPoint (Vector3.forward * 0.45f), transform.TransformDirection(Vector3.forward), out Hit, 0.3f);
				
      	   		Debug.DrawRay(transform.TransformPoint (Vector3.down * 0.35f), transform.TransformDirection(Vector3.down) * 0.02f, Color.green);
				
				Physics.Raycast(transform.TransformPoint (Vector3.down * 0.35f), transform.TransformDirection(Vector3.down), out Hit2, 0.02f) ;
		}

			else if(gameObject.name.Contains("5"))
			{
			  print("This is Red Ray Calling5");
			Debug.DrawRay(transform.TransformPoint (Vector3.forward * 0.5f), transform.TransformDirection(Vector3.forward) * 0.5f, Color.red);
				
				Physics.Raycast(transform.TransformPoint (Vector3.forward * 0.5f), transform.TransformDirection(Vector3.forward), out Hit, 0.5f);

				Debug.DrawRay(transform.TransformPoint (Vector3.down * 0.42f), transform.TransformDirection(Vector3.down) * 0.02f, Color.green);
				
				Physics.Raycast(transform.TransformPoint (Vector3.down * 0.42f), transform.TransformDirection(Vector3.down), out Hit2, 0.02f) ;
		}
           
			
			// A missing forward hit also sets can_move to false, the same as hitting something
			// tagged "sutto".
			if(Hit.transform!=null)
			{
				if(Hit.transform.gameObject.tag.Equals("sutto"))
				{
					can_move = false;
				}
				else
				{
					can_move = true;
				}
			}
			else
			{
				can_move = false;
			}
			// Anything tagged "pick" under the short downward ray is grabbed, unless a drop has
			// just happened.
			if((Hit2.transform!=null)&&(!chichi))
			{
			if(Hit2.transform.gameObject.tag.Equals("pick"))
			{
				print("This is The Picking Object");
				Debug.Log(GameObject.Find(this.name));
				pakro(Hit2.transform.gameObject);
			}
			}
			if(Hit2.transform==null)
				chichi = false;
			// Braking runs only while there is no active vertical input.
			if(!unn)
			{
				if(!app)
				{

			fwd_bwd_mango = fwd_bwd_mango + Time.deltaTime/2; //for stop
			GetComponent<Rigidbody>().velocity = Vector3.Lerp(GetComponent<Rigidbody>().velocity ,Vector3.zero,fwd_bwd_mango);
}
			}
			// Turning reads only the Input horizontal axis. For example, power_taqat 40, roto_ambb
			// 1 and full right input give a torque of 5 about the craft's up axis.
			if((Mathf.Abs(Input.GetAxis("Horizontal"))>0.1f)&&(can_play))//left right
			{
					print("This is turning Right And Changning Condition");
			roto_mango = 0; //for stop
				roto_ambb-=Time.deltaTime;
				roto_ambb = Mathf.Clamp01(roto_ambb);
				GetComponent<AudioSource>().mute = false;
						mcam.volume = 0.1f;
				GetComponent<Rigidbody>().AddTorque(transform.TransformDirection(Vector3.up)*(power_taqat/8*roto_ambb)*Input.GetAxis("Horizontal"));
			}
			else
			{
				roto_ambb= 1;
				roto_mango = roto_mango +Time.deltaTime/4; //for stop
			GetComponent<Rigidbody>().angularVelocity= Vector3.Lerp(GetComponent<Rigidbody>().angularVelocity,Vector3.zero,roto_mango);
			}
			// Vertical input is the sum of the Input and CnInputManager axes. Force uses the
			// craft's forward direction with its y part zeroed, so it always pushes horizontally.
			if((Mathf.Abs(Input.GetAxis("Vertical"))>0.1f)||Mathf.Abs(CnControls.CnInputManager.GetAxis("Vertical"))>0.1f)//fwd bwd
			{
				if(can_play)
				{
					app = true;
					fwd_bwd_mango = 0; //for stop
				// With can_move set, only backward input applies force and the pitch is left
				// alone.
				if(can_move)
				{
					if((Input.GetAxis("Vertical")<-0.1f)||(CnControls.CnInputManager.GetAxis("Vertical")< -0.1f))
						{
						GetComponent<AudioSource>().mute = false;
						mcam.volume = 0.1f;
				GetComponent<Rigidbody>().AddForce(new Vector3(transform.TransformDirection(Vector3.forward).x,0,transform.TransformDirection(Vector3.forward).z) *power_taqat*(Input.GetAxis("Vertical") + CnControls.CnInputManager.GetAxis("Vertical")));
			}

				}
				else
				{
					// Without can_move, pitch ramps at 50 degrees per second, clamped to
					// ±power_taqat, and force is applied in either direction.
					if((Input.GetAxis("Vertical")>0.1f)||(CnControls.CnInputManager.GetAxis("Vertical")> 0.1f))
					{
						print("Forword Pressed");
					jhukao_mango += Time.deltaTime*50;
					jhukao_mango = Mathf.Clamp(jhukao_mango,-power_taqat,power_taqat);
					}
					else if((Input.GetAxis("Vertical")<-0.1f)||(CnControls.CnInputManager.GetAxis("Vertical")< -0.1f))
					{
						print("Backword Pressed");
						jhukao_mango -=Time.deltaTime*50;
					jhukao_mango = Mathf.Clamp(jhukao_mango,-power_taqat,power_taqat);
					}
					transform.eulerAngles = new Vector3(jhukao_mango, transform.eulerAngles.y,transform.eulerAngles.z);
						GetComponent<AudioSource>().mute = false;
						mcam.volume = 0.1f;
				GetComponent<Rigidbody>().AddForce(new Vector3(transform.TransformDirection(Vector3.forward).x,0,transform.TransformDirection(Vector3.forward).z) *power_taqat*(Input.GetAxis("Vertical") + CnControls.CnInputManager.GetAxis("Vertical")));
				}
		}
			}
		else
		{
			app = false;
			// Unity reports eulerAngles.x as 0..360, so a value above 180 means a negative pitch.
			// jhukao_mango is then raised toward 0, or otherwise lowered toward 0, and the clamps
			// keep it from overshooting.
			if(transform.eulerAngles.x > 180)
			{
				jhukao_mango += Time.deltaTime*50;
						jhukao_mango = Mathf.Clamp(jhukao_mango,-power_taqat,0);
				
						transform.eulerAngles = new Vector3(jhukao_mango, transform.eulerAngles.y,transform.eulerAngles.z);
		}
		else
		{
		jhukao_mango -=Time.deltaTime*50;
					jhukao_mango = Mathf.Clamp(jhukao_mango,0,power_taqat);

						transform.eulerAngles = new Vector3(jhukao_mango, transform.eulerAngles.y,transform.eulerAngles.z);
		}
		}

			// With every axis and listed key released, the engine sound is muted and the fans idle
			// at 20 degrees per frame. Any input, unless isgo is set, spins them at 50.
			if((Mathf.Abs(Input.GetAxis("Vertical")+CnControls.CnInputManager.GetAxis("Vertical"))<0.1f)&&
				(Mathf.Abs(Input.GetAxis("Horizontal")+CnControls.CnInputManager.GetAxis("Horizontal"))<0.1f)&&
				(Mathf.Abs(Input.GetAxis("bty")+CnControls.CnInputManager.GetAxis("Vertical2"))<0.1f)&&
				(!Input.GetKey(KeyCode.G))&&
				(!Input.GetKey(KeyCode.B))&&
				(!Input.GetKey(KeyCode.JoystickButton0))&&
				(!Input.GetKey(KeyCode.JoystickButton1)))
					{
				GetComponent<AudioSource>().mute = true;
				mcam.volume = 0.2f;
				if(gameObject.name.Contains("2"))
					{
					fan[0].transform.localEulerAngles= new Vector3(fan[0].transform.localEulerAngles.x,fan[0].transform.localEulerAngles.y+20,fan[0].transform.localEulerAngles.z);

					fan[1].transform.localEulerAngles= new Vector3(fan[1].transform.localEulerAngles.x,fan[1].transform.localEulerAngles.y+20,fan[1].transform.localEulerAngles.z);

					fan[2].transform.localEulerAngles= new Vector3(fan[2].transform.localEulerAngles.x,fan[2].transform.localEulerAngles.y+20,fan[2].transform.localEulerAngles.z);

					fan[3].transform.localEulerAngles= new Vector3(fan[3].transform.localEulerAngles.x,fan[3].transform.localEulerAngles.y+20,fan[3].transform.localEulerAngles.z);

					fan[4].transform.localEulerAngles= new Vector3(fan[4].transform.localEulerAngles.x,fan[4].transform.localEulerAngles.y+20,fan[4].transform.localEulerAngles.z);

					fan[5].transform.localEulerAngles= new Vector3(fan[5].transform.localEulerAngles.x,fan[5].transform.localEulerAngles.y+20,fan[5].transform.localEulerAngles.z);
			
					}
					else if(gameObject.name.Contains("1")|| gameObject.name.Contains("4")||gameObject.name.Contains("5"))
					{
					fan[0].transform.localEulerAngles= new Vector3(fan[0].transform.localEulerAngles.x,fan[0].transform.localEulerAngles.y,fan[0].transform.localEulerAngles.z+20);

					fan[1].transform.localEulerAngles= new Vector3(fan[1].transform.localEulerAngles.x,fan[1].transform.localEulerAngles.y,fan[1].transform.localEulerAngles.z+20);
					
					fan[2].transform.localEulerAngles= new Vector3(fan[2].transform.localEulerAngles.x,fan[2].transform.localEulerAngles.y,fan[2].transform.localEulerAngles.z+20);
							
					fan[3].transform.localEulerAngles= new Vector3(fan[3].transform.localEulerAngles.x,fan[3].transform.localEulerAngles.y,fan[3].transform.localEulerAngles.z+20);
					}

		}
		else
		{
			if(isgo)
			{
			if(gameObject.name.Contains("2"))
			{
			fan[0].transform.localEulerAngles= new Vector3(fan[0].transform.localEulerAngles.x,fan[0].transform.localEulerAngles.y+20,fan[0].transform.localEulerAngles.z);
			
			fan[1].transform.localEulerAngles= new Vector3(fan[1].transform.localEulerAngles.x,fan[1].transform.localEulerAngles.y+20,fan[1].transform.localEulerAngles.z);
			
			fan[2].transform.localEulerAngles= new Vector3(fan[2].transform.localEulerAngles.x,fan[2].transform.localEulerAngles.y+20,fan[2].transform.localEulerAngles.z);
			
			fan[3].transform.localEulerAngles= new Vector3(fan[3].transform.localEulerAngles.x,fan[3].transform.localEulerAngles.y+20,fan[3].transform.localEulerAngles.z);
			
			fan[4].transform.localEulerAngles= new Vector3(fan[4].transform.localEulerAngles.x,fan[4].transform.localEulerAngles.y+20,fan[4].transform.localEulerAngles.z);
			
			fan[5].transform.localEulerAngles= new Vector3(fan[5].transform.localEulerAngles.x,fan[5].transform.localEulerAngles.y+20,fan[5].transform.localEulerAngles.z);
			
			}
			else if(gameObject.name.Contains("1")|| gameObject.name.Contains("4")||gameObject.name.Contains("5"))
			{
			fan[0].transform.localEulerAngles= new Vector3(fan[0].transform.localEulerAngles.x,fan[0].transform.localEulerAngles.y,fan[0].transform.localEulerAngles.z+20);
			
			fan[1].transform.localEulerAngles= new Vector3(fan[1].transform.localEulerAngles.x,fan[1].transform.localEulerAngles.y,fan[1].transform.localEulerAngles.z+20);
			
			fan[2].transform.localEulerAngles= new Vector3(fan[2].transform.localEulerAngles.x,fan[2].transform.localEulerAngles.y,fan[2].transform.localEulerAngles.z+20);
			
			fan[3].transform.localEulerAngles= new Vector3(fan[3].transform.localEulerAngles.x,fan[3].transform.localEulerAngles.y,fan[3].transform.localEulerAngles.z+20);
			}
			}
			else if(gameObject.name.Contains("2"))
			{
				fan[0].transform.localEulerAngles= new Vector3(fan[0].transform.localEulerAngles.x,fan[0].transform.localEulerAngles.y+50,fan[0].transform.localEulerAngles.z);
				
				fan[1].transform.localEulerAngles= new Vector3(fan[1].transform.localEulerAngles.x,fan[1].transform.localEulerAngles.y+50,fan[1].transform.localEulerAngles.z);
				
				fan[2].transform.localEulerAngles= new Vector3(fan[2].transform.localEulerAngles.x,fan[2].transform.localEulerAngles.y+50,fan[2].transform.localEulerAngles.z);
				
				fan[3].transform.localEulerAngles= new Vector3(fan[3].transform.localEulerAngles.x,fan[3].transform.localEulerAngles.y+50,fan[3].transform.localEulerAngles.z);
				
				fan[4].transform.localEulerAngles= new Vector3(fan[4].transform.localEulerAngles.x,fan[4].transform.localEulerAngles.y+50,fan[4].transform.localEulerAngles.z);
				
				fan[5].transform.localEulerAngles= new Vector3(fan[5].transform.localEulerAngles.x,fan[5].transform.localEulerAngles.y+50,fan[5].transform.localEulerAngles.z);
				
			}
			else if(gameObject.name.Contains("1")|| gameObject.name.Contains("4")||gameObject.name.Contains("5"))
			{
				fan[0].transform.localEulerAngles= new Vector3(fan[0].transform.localEulerAngles.x,fan[0].transform.localEulerAngles.y,fan[0].transform.localEulerAngles.z+50);
				
				fan[1].transform.localEulerAngles= new Vector3(fan[1].transform.localEulerAngles.x,fan[1].transform.localEulerAngles.y,fan[1].transform.localEulerAngles.z+50);
				
				fan[2].transform.localEulerAngles= new Vector3(fan[2].transform.localEulerAngles.x,fan[2].transform.localEulerAngles.y,fan[2].transform.localEulerAngles.z+50);
				
				fan[3].transform.localEulerAngles= new Vector3(fan[3].transform.localEulerAngles.x,fan[3].transform.localEulerAngles.y,fan[3].transform.localEulerAngles.z+50);
			}
		}

	}

	/// <summary>
	/// Starts a fade from fully opaque to clear. Update performs the fade frame by frame.
	/// </summary>
	public void fade_out()
	{
mat.color = new Color(mat.color.r,mat.color.g,mat.color.b,1);
				fin_fout = false;
				fade = true;
	}
	/// <summary>
	/// Starts a fade from clear to fully opaque.
	/// </summary>
	public void fade_in()
	{
mat.color = new Color(mat.color.r,mat.color.g,mat.color.b,0);
				fin_fout = true;
				fade = true;
	}
	/// <summary>
	/// The wait uses scaled time, so while paused the craft stays locked.
	/// </summary>
	public IEnumerator falsi()
	{
		yield return new WaitForSeconds(1f);
		can_play = true;
	}
	/// <summary>
	/// This runs after chota_lvl has already incremented desi_lvl, so desi_lvl-1 is the bonus
	/// mission just finished.
	/// </summary>
	public IEnumerator gaib_karo()
	{
		yield return new WaitForSeconds(1f);
bonus_rec.transform.GetChild(desi_lvl-1).gameObject.SetActive(false);
	}


	/// <summary>
	/// Ends one mission: scores it, saves progress, shows the banner, then moves on to the next
	/// mission or stops after mission 23.
	/// </summary>
	public IEnumerator chota_lvl()
	{

fade_in();
		// Stars come from the time left. For a 181-second mission, 120.67 s or more gives 3 stars,
		// 60.33 s or more gives 2, and less gives 1.
		if(taem[desi_lvl]>=ctaem[desi_lvl]*2/3)
		{
		print("3 star");
			stars = 3;
		}
		else if(taem[desi_lvl]>=ctaem[desi_lvl]/3)
		{
			print("2 star");
			stars = 2;
		}
		else
		{
			print("1 star");
		stars = 1;
		}


		// A replay only overwrites the saved stars when it scores higher.
		if(PlayerPrefs.GetInt(desi_lvl+"",0)<stars)
			PlayerPrefs.SetInt(desi_lvl+"",stars);

		// "unlvls" keeps the highest mission index completed so far.
		if(desi_lvl >PlayerPrefs.GetInt("unlvls"))
			PlayerPrefs.SetInt("unlvls",desi_lvl);
		can_play = false;

		StartCoroutine(falsi());


		infoo = "Mission complete";
		mcmc = true;
		infoo_show = true;
		print("Mission complete : ");
				if(desi_lvl!=23)
				{
			lvls_rec[lvl].transform.GetChild(lvl_chota).gameObject.SetActive(false);
			// A normal mission advances to the next receiver. A finished bonus restores the level
			// groups that new_msn hid and removes the bonus group.
			if(!bonus)
						lvl_chota++;
			else
			{
			lvls[lvl].SetActive(true);
			lvls_rec[lvl].SetActive(true);
			bonus_obj.transform.GetChild(desi_lvl).gameObject.SetActive(false);
			StartCoroutine(gaib_karo());
			}
			desi_lvl++;
			// The bonus flag is chosen for the mission index just reached.
			if(((desi_lvl == 3)||(desi_lvl == 7)||(desi_lvl == 11)||(desi_lvl == 15)||(desi_lvl == 19)||(desi_lvl == 23)))
						bonus = true;
			else
						bonus = false;
					  
			yield return new WaitForSeconds(1);
				infoo_show = false;
			mcmc = false;
				sahi_phenka = false;
				StartCoroutine(new_msn());
				}
				else
				{
				      // After the final mission, time freezes and the all-cleared banner stays up,
				      // with no reload started.
				      Time.timeScale = 0;
				infoo = "All Levels Cleared";
				als = true;
				infoo_show = true;
						print("Kaam Muk Maka Gyaaa");
				}
		}
	/// <summary>
	/// Sets up the target for the mission at desi_lvl, shows its prompt for 1.5 s, then fades out
	/// the overlay. Callers must update lvl, lvl_chota, desi_lvl and bonus first.
	/// </summary>
	public IEnumerator new_msn()
	{
				if(!bonus)
					{
					// A receiver name of N characters yields its last N-5 characters as the
					// target.
					otp = lvls_rec[lvl].transform.GetChild(lvl_chota).gameObject.name.Substring(5,lvls_rec[lvl].transform.GetChild(lvl_chota).gameObject.name.Length-5);

					// Lights the marker on every item whose name contains the target.
					for(int jkl = 0;jkl< lvls[lvl].transform.childCount;jkl++)
						if(lvls[lvl].transform.GetChild(jkl).gameObject.name.Contains(otp))
		    				lvls[lvl].transform.GetChild(jkl).gameObject.transform.GetChild(0).gameObject.SetActive(true);	

					infoo = 	"PICK : " + otp;
					infoo_show = true;
					yield return new WaitForSeconds(1.5f);
					infoo_show = false;

				}
				else
				{
				// Each bonus index hides the normal groups, shows its own bonus items and
				// receiver, and sets a fixed target label. Other indices do nothing here.
				if(desi_lvl == 3)
				{
					otp = "3 apples";
					lvls[lvl].SetActive(false);
					lvls_rec[lvl].SetActive(false);
					bonus_obj.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					bonus_rec.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					infoo = 	"BOUNS >>> PICK : 3 Apples";
					infoo_show = true;
					yield return new WaitForSeconds(1.5f);
					infoo_show = false;
				}
				else	if(desi_lvl == 7)
				{
					otp = "3 apples";
					lvls[lvl].SetActive(false);
					lvls_rec[lvl].SetActive(false);
					bonus_obj.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					bonus_rec.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					infoo = 	"BOUNS >>> PICK : 3 Apples";
					infoo_show = true;
					yield return new WaitForSeconds(1.5f);
					infoo_show = false;
				}
				else	if(desi_lvl == 11)
				{
					otp = "tin & bottle";
					lvls[lvl].SetActive(false);
					lvls_rec[lvl].SetActive(false);
					bonus_obj.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					bonus_rec.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					infoo = 	"BOUNS >>> Drop bottle & tin can in bin";
					infoo_show = true;
					yield return new WaitForSeconds(1.5f);
					infoo_show = false;
				}
				else	if(desi_lvl == 15)
				{
					otp = "candle";
					lvls[lvl].SetActive(false);
					lvls_rec[lvl].SetActive(false);
					bonus_obj.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					bonus_rec.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					infoo = 	"BOUNS >>> PICK : Candle";
					infoo_show = true;
					yield return new WaitForSeconds(1.5f);
					infoo_show = false;
				}
				else	if(desi_lvl == 19)
				{
					otp = "CD";
					lvls[lvl].SetActive(false);
					lvls_rec[lvl].SetActive(false);
					bonus_obj.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					bonus_rec.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					infoo = 	"BOUNS >>> PICK : CD";
					infoo_show = true;
					yield return new WaitForSeconds(1.5f);
					infoo_show = false;
				}
				else	if(desi_lvl == 23)
				{
					otp = "plate & apple";
					lvls[lvl].SetActive(false);
					lvls_rec[lvl].SetActive(false);
					bonus_obj.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					bonus_rec.transform.GetChild(desi_lvl).gameObject.SetActive(true);
					infoo = 	"BOUNS >>> PICK : Plate & Apple";
					infoo_show = true;
					yield return new WaitForSeconds(1.5f);
					infoo_show = false;
				}
			}
		fade_out();
		}

	/// <summary>
	/// Ends a level's last mission. It scores and saves like chota_lvl, then moves to the next
	/// level group and starts its first mission.
	/// </summary>
	public IEnumerator lvl_complete()
	{

fade_in();
		if(taem[desi_lvl]>=ctaem[desi_lvl]*2/3)
		{
		print("3 star");
			stars = 3;
		}
		else if(taem[desi_lvl]>=ctaem[desi_lvl]/3)
		{
			print("2 star");
			stars = 2;
		}
		else
		{
			print("1 star");
		stars = 1;
		}


		if(PlayerPrefs.GetInt(desi_lvl+"",0)<stars)
			PlayerPrefs.SetInt(desi_lvl+"",stars);

		if(desi_lvl >PlayerPrefs.GetInt("unlvls"))
			PlayerPrefs.SetInt("unlvls",desi_lvl);
		can_play = false;

		StartCoroutine(falsi());


		infoo = "Level complete";
		mcmc = true;
		infoo_show = true;
		print("LEVEL complete");
				// Past the third level, lvl and lvl_chota stay as they are, while desi_lvl still
				// advances.
				if(lvl<2)
				{
					lvl++;
					lvl_chota = 0;
				}
					desi_lvl++;

				// Shows only the group pair for the new level and hides every other pair.
				for(int i =0;i<5;i++)
				{
					if(lvl==i)
					{
						lvls[i].SetActive(true);
						lvls_rec[i].SetActive(true);
					}
					else
					{
						lvls[i].SetActive(false);
						lvls_rec[i].SetActive(false);
					}
				}
			if(((desi_lvl == 3)||(desi_lvl == 7)||(desi_lvl == 11)||(desi_lvl == 15)||(desi_lvl == 19)||(desi_lvl == 23)))
						bonus = true;
			else
						bonus = false;
			yield return new WaitForSeconds(1);
				infoo_show = false;
			mcmc = false;
				sahi_phenka = false;
				StartCoroutine(new_msn());
		}

	public void OnGUI()
	{
		// Rectangles are laid out for 1280 by 800. For example, a 1920 by 1080 screen scales x by
		// 1.5 and y by 1.35.
		float rx = (Screen.width) / native_width ;
		float ry = (Screen.height) / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
		// Screens are chosen by priority: timeout, then pause, then banners, then the HUD while
		// can_play is set.
		if(single_screen)
		{
			if(isgo)
			{
				GUI.DrawTexture(new Rect(507,350,266,73),to);
			}
			else if(isgp)
			{
			GUI.DrawTexture(new Rect(640-gp.width/2,400-gp.height/2,gp.width,gp.height),gp);
				// These buttons respond while timeScale is 0 because OnGUI still runs.
				if(GUI.Button(new Rect(367,420,233,76),"",menu_btn))
					Application.LoadLevel("menu");
				if(GUI.Button(new Rect(680,420,233,76),"",resume_btn))
				{
					isgp = false;
					Time.timeScale = 1;
				}
			}
			else if(infoo_show)
			{
				
				if(als)
				{
					GUI.DrawTexture(new Rect(412,350,456,66),alc);
				}
				else
				{
					if(mcmc)
						GUI.DrawTexture(new Rect(479,350,323,65),mc);
					else
						GUI.DrawTexture(new Rect(640 - otps[desi_lvl].width/2,450,otps[desi_lvl].width,otps[desi_lvl].height),otps[desi_lvl]);
				}

			}	
			else
			{
				if(can_play)
				{
			GUI.DrawTexture(new Rect(340,90,640,53),bgbg);
			GUI.DrawTexture(new Rect(360,100,30,33),time_bg);
					// Minutes always get a leading "0" and seconds are padded below 10, so 125.4
					// seconds shows as "02:05".
					if(Mathf.FloorToInt(taem[desi_lvl]%60)<10)
			GUI.Label(new Rect(400,105,100,33),"0" + Mathf.FloorToInt(taem[desi_lvl]/60).ToString("F0") + ":0" + Mathf.FloorToInt(taem[desi_lvl]%60).ToString("F0"),ls);
					else						 
			GUI.Label(new Rect(400,105,100,33),"0" + Mathf.FloorToInt(taem[desi_lvl]/60).ToString("F0") + ":" + Mathf.FloorToInt(taem[desi_lvl]%60).ToString("F0"),ls);

			GUI.DrawTexture(new Rect(500,100,33,33),power_bg);
			GUI.Label(new Rect(543,105,100,33),btry.ToString("F0") + "%",ls);

			GUI.DrawTexture(new Rect(874,100,33,33),Health_bg);
			GUI.Label(new Rect(908,105,100,33),PlayerPrefs.GetInt("HealthAmount")+"%",ls);

			GUI.DrawTexture(new Rect(640,100,34,33),star_bg);
			GUI.Label(new Rect(680,105,100,33),tstars+"",ls);

			GUI.DrawTexture(new Rect(760,100,31,33),otp_bg);
			GUI.Label(new Rect(802,105,100,33),otp,ls);

			if(!bonus)
			{
			
			// Outside bonus missions, a hint blinks while unpaused. It shows the drop prompt for a
			// matching item, the wrong-item prompt for any other item, and the searching prompt
			// when nothing is carried.
			if((Mathf.FloorToInt(mana)%2==0)&&(Time.timeScale!=0))
			{
				if(cobj!=null)
				{
					if(cobj.name.Contains(otp))
						GUI.DrawTexture(new Rect(391,30,498,32),drop_to_target);
					else
						GUI.DrawTexture(new Rect(567,27,145,42),wrong_item);
				}
				else
					GUI.DrawTexture(new Rect(560,30,159,39),searching);

			}
			
			}
				}
		 }
	   }
		else
		{
			// The split layout repeats each element 320 pixels left and right of its single-screen
			// position, for example the time label at 80 and 720 instead of 400.
			if(isgo)
			{
			GUI.DrawTexture(new Rect(187,350,266,73),to);
			GUI.DrawTexture(new Rect(827,350,266,73),to);
			}
			else if(isgp)
			{
			GUI.DrawTexture(new Rect(640-gp.width/2,400-gp.height/2,gp.width,gp.height),gp);
				if(GUI.Button(new Rect(367,420,233,76),"",menu_btn))
					Application.LoadLevel("menu");
				if(GUI.Button(new Rect(680,420,233,76),"",resume_btn))
				{
					isgp = false;
					Time.timeScale = 1;
				}
			}
			else if(infoo_show)
			{
				
				if(als)
				{
					GUI.DrawTexture(new Rect(92,350,456,66),alc);
					GUI.DrawTexture(new Rect(732,350,456,66),alc);
				}
				else
				{
					if(mcmc)
					{
						GUI.DrawTexture(new Rect(158,350,323,65),mc);
						GUI.DrawTexture(new Rect(799,350,323,65),mc);
					}
					else
					{
						GUI.DrawTexture(new Rect(320 - otps[desi_lvl].width/2,450,otps[desi_lvl].width,otps[desi_lvl].height),otps[desi_lvl]);
						GUI.DrawTexture(new Rect(960 - otps[desi_lvl].width/2,450,otps[desi_lvl].width,otps[desi_lvl].height),otps[desi_lvl]);
					}
				}

			}	
			else
			{
				// Both halves show the same timer, percentage, health, stars and target, because
				// one set of state drives them.
				if(can_play)
				{
			GUI.DrawTexture(new Rect(0,90,1280,53),bgbg);

			GUI.DrawTexture(new Rect(40,100,30,33),time_bg);
					if(Mathf.FloorToInt(taem[desi_lvl]%60)<10)
			GUI.Label(new Rect(80,105,100,33),"0" + Mathf.FloorToInt(taem[desi_lvl]/60).ToString("F0") + ":0" + Mathf.FloorToInt(taem[desi_lvl]%60).ToString("F0"),ls);
					else						 
			GUI.Label(new Rect(80,105,100,33),"0" + Mathf.FloorToInt(taem[desi_lvl]/60).ToString("F0") + ":" + Mathf.FloorToInt(taem[desi_lvl]%60).ToString("F0"),ls);
			GUI.DrawTexture(new Rect(680,100,30,33),time_bg);
					if(Mathf.FloorToInt(taem[desi_lvl]%60)<10)
			GUI.Label(new Rect(720,105,100,33),"0" + Mathf.FloorToInt(taem[desi_lvl]/60).ToString("F0") + ":0" + Mathf.FloorToInt(taem[desi_lvl]%60).ToString("F0"),ls);
					else						 
			GUI.Label(new Rect(720,105,100,33),"0" + Mathf.FloorToInt(taem[desi_lvl]/60).ToString("F0") + ":" + Mathf.FloorToInt(taem[desi_lvl]%60).ToString("F0"),ls);

			GUI.DrawTexture(new Rect(180,100,33,33),power_bg);
			GUI.Label(new Rect(223,105,100,33),btry.ToString("F0") + "%",ls);
			GUI.DrawTexture(new Rect(554,100,33,33),Health_bg);
			GUI.Label(new Rect(588,105,100,33),PlayerPrefs.GetInt("HealthAmount")+"%",ls);

			GUI.DrawTexture(new Rect(820,100,33,33),power_bg);
			GUI.Label(new Rect(863,105,100,33),btry.ToString("F0") + "%",ls);
			GUI.DrawTexture(new Rect(1194,100,33,33),Health_bg);
			GUI.Label(new Rect(1228,105,100,33),PlayerPrefs.GetInt("HealthAmount")+"%",ls);

			GUI.DrawTexture(new Rect(320,100,34,33),star_bg);
			GUI.Label(new Rect(360,105,100,33),tstars+"",ls);

			GUI.DrawTexture(new Rect(960,100,34,33),star_bg);
			GUI.Label(new Rect(1000,105,100,33),tstars+"",ls);

			GUI.DrawTexture(new Rect(440,100,31,33),otp_bg);
			GUI.Label(new Rect(482,105,100,33),otp,ls);


			GUI.DrawTexture(new Rect(1080,100,31,33),otp_bg);
			GUI.Label(new Rect(1122,105,100,33),otp,ls);

			if(!bonus)
			{
			
			// Same blink rule as the single layout, drawn once per half.
			if((Mathf.FloorToInt(mana)%2==0)&&(Time.timeScale!=0))
			{
				if(cobj!=null)
				{
					if(cobj.name.Contains(otp))
						{
						GUI.DrawTexture(new Rect(71,30,498,32),drop_to_target);
						GUI.DrawTexture(new Rect(711,30,498,32),drop_to_target);
						}
					else
						{
						GUI.DrawTexture(new Rect(247,27,145,42),wrong_item);
						GUI.DrawTexture(new Rect(887,27,145,42),wrong_item);
						}
				}
				else
				{
					GUI.DrawTexture(new Rect(240,30,159,39),searching);
					GUI.DrawTexture(new Rect(880,30,159,39),searching);
				}

			}
			
			}
				}
		 }
	   }
	}
}
