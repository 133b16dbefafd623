/*
 * Runs a menu drawn with Unity's immediate-mode GUI: a title screen, a help image, three pages of
 * level buttons and a drone store. The private screen index ind picks which screen is drawn, and
 * the whole screen is drawn again on each OnGUI call. Progress is kept in PlayerPrefs: star counts
 * under keys named by level number, the unlock counter "unlvls", the level page "lvl", owned
 * drones "drone2" to "drone5", the chosen drone "dnum" and the stars spent "kharcha_pani". Start
 * adds up the stars once into tstars, and the store takes from that copy as purchases happen.
 * Picking an unlocked level writes "desi_lvl" and "lvl_chota", sets loding and starts chawal,
 * which loads the gameplay scene a second later, while Update lets Escape step back through the
 * screens.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// As a MonoBehaviour it gets Awake, then Start, then Update once per frame and OnGUI for each GUI
/// event, and all its Rects are written in 1280x800 design units.
/// </summary>
[System.Serializable]
public class menu : MonoBehaviour
{

	/// <summary>
	/// Design resolution that every Rect in OnGUI is written against; OnGUI scales from this size
	/// to the real screen, so changing either value moves and resizes every element.
	/// </summary>
	private float native_width = 1280;					
	private float native_height = 800;
	/// <summary>
	/// Set when an unlocked level is picked. From then on OnGUI skips every screen and at most
	/// shows the loading image, so no buttons remain and a second level cannot be started while
	/// chawal waits.
	/// </summary>
	private bool loding = false;
    
    /// <summary>
    /// Full-screen image drawn while loding is true, but only if conn is also true.
    /// </summary>
    public Texture loadining;
    public Texture loadining1;
    
	/// <summary>
	/// Background for the title and level-select screens; the store draws kaala instead.
	/// </summary>
	public Texture bg;
	public Texture kaala;
	public Texture title;
	/// <summary>
	/// Each level shows three 30x30 slots under its button; star_on fills as many slots as the
	/// stored star count and star_off fills the rest.
	/// </summary>
	public Texture star_on;
	public Texture star_off;
	
	
	/// <summary>
	/// Headings for level pages 0, 1 and 2, each centred by subtracting half its width from 640,
	/// the middle of the 1280-wide layout.
	/// </summary>
	public Texture lvl_txt1;
	public Texture lvl_txt2;
	public Texture lvl_txt3;
	
	/// <summary>
	/// Drawn over a locked level's button, at the same Rect, after the button itself so it lands on
	/// top.
	/// </summary>
	public Texture taala;
	/// <summary>
	/// Shown in the store in place of a button for the drone whose page index equals the stored
	/// "dnum".
	/// </summary>
	public Texture selected;
	public Texture store_heading;
	/// <summary>
	/// Store backgrounds indexed by ssind, so pages 0 to 4 need all five entries.
	/// </summary>
	public Texture[] drones_bg = new Texture[5];
	
	/// <summary>
	/// Stat bar images; store page ssind draws taaqats[4 - ssind] for all three stat rows, so page
	/// 0 uses index 4 and page 4 uses index 0.
	/// </summary>
	public Texture[] taaqats = new Texture[5];
	public Texture blade;
	
	/// <summary>
	/// ls styles the Total Stars label, dns the drone names and "Buy For" prices, and ts the stat
	/// row captions.
	/// </summary>
	public GUIStyle ls; 
	public GUIStyle dns;
	public GUIStyle ts; 
	
	/// <summary>
	/// Title screen buttons; they are given empty text, so the style's images are what the player
	/// sees.
	/// </summary>
	public GUIStyle play_btn;
	public GUIStyle store_btn;
	
	/// <summary>
	/// One style per level button in page order: lvl_btn0 to lvl_btn5 on page 0, lvl_btn6 to
	/// lvl_btn11 on page 1, lvl_btn12 to lvl_btn17 on page 2. The same style is used whether the
	/// level is locked or open.
	/// </summary>
	public GUIStyle lvl_btn0;
	public GUIStyle lvl_btn1;
	public GUIStyle lvl_btn2;
	public GUIStyle lvl_btn3;
	public GUIStyle lvl_btn4;
	public GUIStyle lvl_btn5;
	public GUIStyle lvl_btn6;
	public GUIStyle lvl_btn7;
	public GUIStyle lvl_btn8;
	
	public GUIStyle lvl_btn9;
	public GUIStyle lvl_btn10;
	public GUIStyle lvl_btn11;
	public GUIStyle lvl_btn12;
	public GUIStyle lvl_btn13;
	public GUIStyle lvl_btn14;
	public GUIStyle lvl_btn15;
	public GUIStyle lvl_btn16;
	public GUIStyle lvl_btn17;
	
	
	/// <summary>
	/// sajay is the next-page arrow and khabay the previous-page arrow on level pages; aagay and
	/// peeche do the same on store pages; buy and select are the store's action buttons.
	/// </summary>
	public GUIStyle sajay;
	public GUIStyle khabay;
	public GUIStyle aagay; 
	public GUIStyle peeche; 
	public GUIStyle buy; 
	public GUIStyle select; 
	public GUIStyle dual_btn; 
	public GUIStyle single_btn;
	public GUIStyle help_btn;
	public GUIStyle sjs;
	public GUIStyle djs;
	/// <summary>
	/// Static, so its value is held by the class rather than this object and outlives scene loads;
	/// Awake sets it true each time, and the loading branch of OnGUI draws its image only while it
	/// is true.
	/// </summary>
	[System.NonSerialized]
	public static bool conn= true;
	/// <summary>
	/// Current screen: 0 title, 1 level select, 50 help, 100 store. Buttons in OnGUI and Escape in
	/// Update are the only code that changes it.
	/// </summary>
	private int ind = 0;
	/// <summary>
	/// Store page 0 to 4. Page 0 has no back arrow and page 4 no forward arrow, so the arrows keep
	/// it in range. Escape does not reset it, so reopening the store while this object lives shows
	/// the last page viewed.
	/// </summary>
	private int ssind = 0;
	/// <summary>
	/// Stars the player can spend, computed once in Start and lowered in place on each purchase so
	/// the label stays current.
	/// </summary>
	private int tstars = 0;
	/// <summary>
	/// Static flag that Awake puts back to true each time this object wakes, since static fields
	/// keep their values across scene loads.
	/// </summary>
	[System.NonSerialized]
	public static bool stat= true;
	
	/// <summary>
	/// Selects the help image: 0 draws hlp1, any other value draws hlp2.
	/// </summary>
	private int hlp_ind=0;
	
	
	
	private GameObject ads;
	private bool calll = false;
	
	[System.NonSerialized]
	public static bool iadd = false;
	
	
	public Texture kpp;
	public Texture sygp;
	public Texture txtt;
	public Texture yes_conn;
	public Texture no_conn;
	public Texture hlp1;
	public Texture hlp2;
	
	public GUIStyle sgpc;
	public GUIStyle dgpc;
	public GUIStyle clos;
	
	
	/// <summary>
	/// Resets the static flags, because statics carry over from earlier scenes, and stores 0 under
	/// "nojs" before Start or any GUI code runs.
	/// </summary>
	void Awake () {
		conn= true;
		stat= true;
		PlayerPrefs.SetInt("nojs",0);
	}
	
	/// <summary>
	/// Runs once after Awake and before this object's first Update and OnGUI.
	/// </summary>
	void Start()
	{
		

		// Restores normal time speed. WaitForSeconds in chawal counts scaled time, so with a
		// timeScale of 0 the level load would never happen.
		Time.timeScale = 1;
		
	

		
		string[] names = Input.GetJoystickNames();	
		
		
		// Adds up the star counts stored under keys "0" to "23", one per level index; a missing
		// key counts as 0. Indices with no button still add to the sum if a value is stored under
		// them.
		for(int i=0;i<24;i++)
			tstars += PlayerPrefs.GetInt(""+i,0);
		
		// Takes off the stars already spent in the store, giving the balance. Example: stored
		// stars 3 + 2 + 3 = 8 with "kharcha_pani" at 5 gives tstars 3.
		tstars-=PlayerPrefs.GetInt("kharcha_pani");
	}
	
	
	
	/// <summary>
	/// Escape steps back: from the store (100) or help (50) straight to the title, from the title
	/// it quits, and from level select (1) the decrement lands on 0. Update keeps running while
	/// loding is true, but OnGUI then shows only the loading image, so a change to ind there is not
	/// seen.
	/// </summary>
	void  Update() {
		if( Input.GetKeyUp(KeyCode.Escape))
		{
			if(ind == 100)
				ind = 0;
			else if(ind == 50)
				ind = 0;
			else if(ind == 0)
				Application.Quit();
			else
				ind--;
		}
	}
	
	
	  

   
	/// <summary>
	/// Started by each unlocked level button. The level to play reaches the next scene through
	/// "desi_lvl" and "lvl_chota" in PlayerPrefs, written before this starts, not through
	/// arguments. The one-second wait gives OnGUI time to draw the loading image before the load.
	/// </summary>
	IEnumerator  chawal (){
		yield return new WaitForSeconds(1);
		// LoadLevel replaces the current scene, which destroys this menu object along with its
		// coroutine.
		Application.LoadLevel("GamePlay01");	                
	}


	/// <summary>
	/// Unity may call OnGUI several times per frame, for layout, repaint and input events. So each
	/// call draws its whole screen again, and a button acts on the call where GUI.Button returns
	/// true. Only one screen is drawn per call: loding is checked first, then ind.
	/// </summary>
	void  OnGUI (){
	
		// Scale factors from design size to the real screen. native_width and native_height are
		// floats, so this is not integer division: 1920x1200 gives rx = ry = 1.5, while 2560x1440
		// gives rx = 2 and ry = 1.8, stretching the layout unevenly.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		// The matrix scales every later GUI call in this pass, for both drawing and click testing,
		// so every Rect below stays in 1280x800 units.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3(rx, ry, 1));
			
	
		// While loading, only the loading image is drawn; with conn false no GUI is drawn at all.
		if(loding==true)
		{
			if(conn==true)
				GUI.DrawTexture (new Rect (0, 0, 1280, 800), loadining);
			
		}
		else if(ind == 0)
		{
			
					
			GUI.DrawTexture (new Rect (0, 0, 1280, 800), bg);
			GUI.DrawTexture (new Rect (610, 50,616,342), title);	
							
			// Play moves ind from 0 to 1, the level-select screen.
			if(GUI.Button(new Rect(930,450,260,101),"",play_btn))
				ind++;
						
			// Store and help jump to their own screen numbers instead of stepping, which is why
			// Escape sends 100 and 50 straight back to 0.
			if(GUI.Button(new Rect(930,570,260,101),"",store_btn))
				ind = 100;
				
			if(GUI.Button(new Rect(10,10,96,96),"",help_btn))
				ind = 50;
			
			
			
				
		}
		else if(ind == 50)
		{
				// No button is drawn on the help screen; Escape in Update is the way back.
				if(hlp_ind == 0)
					GUI.DrawTexture (new Rect (0, 0, 1280, 800), hlp1);
					else
					GUI.DrawTexture (new Rect (0, 0, 1280, 800), hlp2);
					
					
			
				
		}
		else if(ind == 1)
		{
			 
			// The level page comes from the stored "lvl" value rather than a field, so the page is
			// kept after leaving the menu and coming back. A stored value other than 0, 1 or 2
			// matches no branch, and only the background is drawn.
			GUI.DrawTexture (new Rect (0, 0, 1280, 800), bg);
			
			
			if(PlayerPrefs.GetInt("lvl") == 0)
			{
					// Centres the heading: a 400-wide texture gets x = 640 - 200 = 440. The y of
					// -10 places its top edge just above the screen.
					GUI.DrawTexture (new Rect (640-lvl_txt1.width/2,-10,lvl_txt1.width,lvl_txt1.height), lvl_txt1);
		
				
					// Each slot follows one pattern. If "unlvls" + 1 reaches the slot's level
					// index, it draws a working button and its stars; if not, it draws a button
					// that does nothing, covered by taala. For index 0 the test holds even when
					// the key is missing (0 + 1 >= 0), so the first level is open from the start.
					// Each one-pass for loop only groups its statements.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=0)
					for(int i=0; i<1;i++)
					{
										
				
						if(GUI.Button(new Rect(200,260,269,209),"",lvl_btn0))
						{
							// loding is set before the coroutine starts, so the very next OnGUI
							// call shows only the loading image.
							loding = true;
				
							// desi_lvl holds the level index (0 to 22, skipping 3, 7, 11, 15 and
							// 19), the same number used as the star key and the unlock threshold;
							// lvl_chota holds the slot within the page, 0 to 5.
							PlayerPrefs.SetInt("desi_lvl",0);
							
							PlayerPrefs.SetInt("lvl_chota",0);
				
							StartCoroutine (chawal());
						}
						
						// Stars for level 0 come from key "0". A stored 3 fills all three slots, 2
						// the first two and 1 only the first; 0 or a missing key draws no star
						// images at all, not three empty ones.
						if(PlayerPrefs.GetInt(""+0) == 3)
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_on);
				
						}
						else if(PlayerPrefs.GetInt(""+0) == 2)
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+0) == 1 )
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_off);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_off);
							
						}
					}
					else
					for(int i=0; i<1;i++)
					{
						// Locked slot: the button still takes clicks but its body is empty, and
						// taala drawn on the same Rect afterwards covers the button image.
						if(GUI.Button(new Rect(200,260,269,209),"",lvl_btn0))
						{
						}
						
						GUI.DrawTexture (new Rect (200,260,269,209), taala);						
					}
				
				
					// Level index 1 opens when unlvls is at least 0, so a missing key also opens
					// it.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=1)
					for(int j=0; j<1;j++)
					{
										
				
						if(GUI.Button(new Rect(505,260,269,209),"",lvl_btn1))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",1);
							
							PlayerPrefs.SetInt("lvl_chota",1);
				
							StartCoroutine (chawal());
						}
				
						// Star x positions are the button's x plus 70, 120 and 170: 575, 625 and
						// 675 for the button at 505; y 425 is the button's y of 260 plus 165.
						if(PlayerPrefs.GetInt(""+1) == 3)
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (625,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (675,425, 30,30), star_on);
				
						}
						else if(PlayerPrefs.GetInt(""+1) == 2)
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (625,425, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (675,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+1) == 1 )
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (625,425, 30,30), star_off);
				
				
							GUI.DrawTexture (new Rect (675,425, 30,30), star_off);
				
							
						}	
					}
					else
					for(int j=0; j<1;j++)
					{
						if(GUI.Button(new Rect(505,260,269,209),"",lvl_btn1))
						{
						}
						
						GUI.DrawTexture (new Rect (505,260,269,209), taala);						
					}	
				
					// Level index 2 needs unlvls of at least 1.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=2)
					for(int k=0; k<1;k++)
					{
										
				
						if(GUI.Button(new Rect(810,260,269,209),"",lvl_btn2))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",2);
							
							PlayerPrefs.SetInt("lvl_chota",2);
				
							StartCoroutine (chawal());
						}
				
						if(PlayerPrefs.GetInt(""+2) == 3)
						{
				
					
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (930,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (980,425, 30,30), star_on);
				
						}
						
						else if(PlayerPrefs.GetInt(""+2) == 2)
						{
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,425, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+2) == 1 )
						{
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,425, 30,30), star_off);
				
				
							GUI.DrawTexture (new Rect (980,425, 30,30), star_off);
				
							
						}		
					
					
					}
					else
					for(int k=0; k<1;k++)
					{
						if(GUI.Button(new Rect(810,260,269,209),"",lvl_btn2))
						{
						}
						
						GUI.DrawTexture (new Rect (810,260,269,209), taala);						
					}	
				
					// The bottom-left slot is level index 4, not 3: it needs "unlvls" + 1 >= 4 and
					// reads stars from key "4", while lvl_chota is 3. Example: unlvls = 3 opens
					// this slot but leaves index 5 locked.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=4)
					for(int l=0; l<1;l++)
					{
										
				
						if(GUI.Button(new Rect(200,510,269,209),"",lvl_btn3))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",4);
							
							PlayerPrefs.SetInt("lvl_chota",3);
				
							StartCoroutine (chawal());
						}
				
						
						// Bottom-row stars sit at y 675, the button's y of 510 plus 165, the same
						// offset the top row uses.
						if(PlayerPrefs.GetInt(""+4) == 3)
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_on);
				
				
						}
						
						else if(PlayerPrefs.GetInt(""+4) == 2)
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+4) == 1 )
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_off);
				
				
						}	
					}
					else
					for(int l=0; l<1;l++)
					{
						if(GUI.Button(new Rect(200,510,269,209),"",lvl_btn3))
						{
						}
						
						GUI.DrawTexture (new Rect (200,510,269,209), taala);						
					}	
				
					// Level index 5 needs unlvls of at least 4 and is slot 4 of the page.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=5)
					for(int m=0; m<1;m++)
					{
										
				
						if(GUI.Button(new Rect(505,510,269,209),"",lvl_btn4))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",5);
							
							PlayerPrefs.SetInt("lvl_chota",4);
				
							StartCoroutine (chawal());
						}
				
						
						if(PlayerPrefs.GetInt(""+5) == 3)
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
				
					
							GUI.DrawTexture (new Rect (625,675, 30,30), star_on);
				
					
							GUI.DrawTexture (new Rect (675,675, 30,30), star_on);
				
				
						}
						else if(PlayerPrefs.GetInt(""+5) == 2)
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (625,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (675,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+5) == 1 )
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (625,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (675,675, 30,30), star_off);
				
							
						}	
					}
					else
					for(int m=0; m<1;m++)
					{
						if(GUI.Button(new Rect(505,510,269,209),"",lvl_btn4))
						{
						}
						
						GUI.DrawTexture (new Rect (505,510,269,209), taala);						
					}	
				
					// Level index 6 needs unlvls of at least 5; it is the last slot on page 0.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=6)
					for(int n=0; n<1;n++)
					{
										
				
						if(GUI.Button(new Rect(810,510,269,209),"",lvl_btn5))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",6);
							
							PlayerPrefs.SetInt("lvl_chota",5);
				
							StartCoroutine (chawal());
						}
				
						
						if(PlayerPrefs.GetInt(""+6) == 3)
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (930,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_on);
				
				
						}
						else if(PlayerPrefs.GetInt(""+6) == 2)
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (930,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+6) == 1 )
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_off);
				
							
						}	
					}
					else
					for(int n=0; n<1;n++)
					{
						if(GUI.Button(new Rect(810,510,269,209),"",lvl_btn5))
						{
						}
						
						GUI.DrawTexture (new Rect (810,510,269,209), taala);						
					}	
					
					
					// Forward arrow to page 1. The new value is stored at once, so the next OnGUI
					// call draws page 1.
					if(GUI.Button(new Rect(1140,357,128,87),"",sajay))
						PlayerPrefs.SetInt("lvl",1);	
				
				
			}
			else if(PlayerPrefs.GetInt("lvl") == 1)
			{
					
				

					// Page 1 holds level indices 8, 9, 10, 12, 13 and 14, and lvl_chota again
					// counts 0 to 5. The same slot value appears on every page; only desi_lvl
					// tells the pages apart.
					GUI.DrawTexture (new Rect (640-lvl_txt2.width/2,-10,lvl_txt2.width,lvl_txt2.height), lvl_txt2);
		
								
					// Level index 8 needs unlvls of at least 7.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=8)
					for(int o=0; o<1;o++)
					{
										
				
						if(GUI.Button(new Rect(200,260,269,209),"",lvl_btn6))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",8);
							
							PlayerPrefs.SetInt("lvl_chota",0);
				
							StartCoroutine (chawal());
						}
						
						if(PlayerPrefs.GetInt(""+8) == 3)
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_on);
				
						}
						else if(PlayerPrefs.GetInt(""+8) == 2)
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+8) == 1 )
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_off);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_off);
							
						}
					}
					else
					for(int o=0; o<1;o++)
					{
						if(GUI.Button(new Rect(200,260,269,209),"",lvl_btn6))
						{
						}
						
						GUI.DrawTexture (new Rect (200,260,269,209), taala);						
					}
					// Level index 9 needs unlvls of at least 8.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=9)
					for(int p=0; p<1;p++)
					{
										
				
						if(GUI.Button(new Rect(505,260,269,209),"",lvl_btn7))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",9);
							
							PlayerPrefs.SetInt("lvl_chota",1);
				
							StartCoroutine (chawal());
						}
				
						if(PlayerPrefs.GetInt(""+9) == 3)
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (625,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (675,425, 30,30), star_on);
				
						}
						else if(PlayerPrefs.GetInt(""+9) == 2)
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (625,425, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (675,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+9) == 1 )
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (625,425, 30,30), star_off);
				
				
							GUI.DrawTexture (new Rect (675,425, 30,30), star_off);
				
							
						}	
					}
					else
					for(int p=0; p<1;p++)
					{
						if(GUI.Button(new Rect(505,260,269,209),"",lvl_btn7))
						{
						}
						
						GUI.DrawTexture (new Rect (505,260,269,209), taala);						
					}	
				
					// Level index 10 needs unlvls of at least 9.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=10)
					for(int q=0; q<1;q++)
					{
										
				
						if(GUI.Button(new Rect(810,260,269,209),"",lvl_btn8))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",10);
							
							PlayerPrefs.SetInt("lvl_chota",2);
				
							StartCoroutine (chawal());
						}
				
						if(PlayerPrefs.GetInt(""+10) == 3)
						{
				
					
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (930,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (980,425, 30,30), star_on);
				
						}
						
						else if(PlayerPrefs.GetInt(""+10) == 2)
						{
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,425, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+10) == 1 )
						{
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,425, 30,30), star_off);
				
				
							GUI.DrawTexture (new Rect (980,425, 30,30), star_off);
				
							
						}		
					
					
					}
					else
					for(int q=0; q<1;q++)
					{
						if(GUI.Button(new Rect(810,260,269,209),"",lvl_btn8))
						{
						}
						
						GUI.DrawTexture (new Rect (810,260,269,209), taala);						
					}	
					
					// Level index 12 needs unlvls of at least 11; index 11 has no slot.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=12)
					for(int r=0; r<1;r++)
					{
										
				
						if(GUI.Button(new Rect(200,510,269,209),"",lvl_btn9))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",12);
							
							PlayerPrefs.SetInt("lvl_chota",3);
				
							StartCoroutine (chawal());
						}
				
						
						if(PlayerPrefs.GetInt(""+12) == 3)
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_on);
				
				
						}
						
						else if(PlayerPrefs.GetInt(""+12) == 2)
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+12) == 1 )
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_off);
				
				
						}	
					}
					else
					for(int r=0; r<1;r++)
					{
						if(GUI.Button(new Rect(200,510,269,209),"",lvl_btn9))
						{
						}
						
						GUI.DrawTexture (new Rect (200,510,269,209), taala);						
					}	
				
					// Level index 13 needs unlvls of at least 12.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=13)
					for(int s=0; s<1;s++)
					{
										
				
						if(GUI.Button(new Rect(505,510,269,209),"",lvl_btn10))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",13);
							
							PlayerPrefs.SetInt("lvl_chota",4);
				
							StartCoroutine (chawal());
						}
				
						
						if(PlayerPrefs.GetInt(""+13) == 3)
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
				
					
							GUI.DrawTexture (new Rect (625,675, 30,30), star_on);
				
					
							GUI.DrawTexture (new Rect (675,675, 30,30), star_on);
				
				
						}
						else if(PlayerPrefs.GetInt(""+13) == 2)
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (625,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (675,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+13) == 1 )
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (625,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (675,675, 30,30), star_off);
				
							
						}	
					}
					else
					for(int s=0; s<1;s++)
					{
						if(GUI.Button(new Rect(505,510,269,209),"",lvl_btn10))
						{
						}
						
						GUI.DrawTexture (new Rect (505,510,269,209), taala);						
					}	
				
					// Level index 14 needs unlvls of at least 13.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=14)
					for(int t=0; t<1;t++)
					{                               
				
						if(GUI.Button(new Rect(810,510,269,209),"",lvl_btn11))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",14);
							
							PlayerPrefs.SetInt("lvl_chota",5);
				
							StartCoroutine (chawal());
						}
				
						
						if(PlayerPrefs.GetInt(""+14) == 3)
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (930,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_on);
				
				
						}
						else if(PlayerPrefs.GetInt(""+14) == 2)
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (930,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+14) == 1 )
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_off);
				
							
						}	
					}
					else
					for(int t=0; t<1;t++)
					{
						if(GUI.Button(new Rect(810,510,269,209),"",lvl_btn11))
						{
						}
						
						GUI.DrawTexture (new Rect (810,510,269,209), taala);						
					}	
				
				
				
					// Page 1 has both arrows: forward stores 2 and back stores 0.
					if(GUI.Button(new Rect(1140,357,128,87),"",sajay))
						PlayerPrefs.SetInt("lvl",2);
					
					if(GUI.Button(new Rect(12,357,128,87),"",khabay))
						PlayerPrefs.SetInt("lvl",0);
				
				
			}
			else if(PlayerPrefs.GetInt("lvl") == 2)
			{
					// Page 2 holds level indices 16, 17, 18, 20, 21 and 22, laid out in the same
					// six positions as the other pages.
					GUI.DrawTexture (new Rect (640-lvl_txt3.width/2,-10,lvl_txt3.width,lvl_txt3.height), lvl_txt3);
		
								
					// Level index 16 needs unlvls of at least 15.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=16)
					for(int u=0; u<1;u++)
					{
										
				
						if(GUI.Button(new Rect(200,260,269,209),"",lvl_btn12))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",16);
							
							PlayerPrefs.SetInt("lvl_chota",0);
				
							StartCoroutine (chawal());
						}
						
						if(PlayerPrefs.GetInt(""+16) == 3)
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_on);
				
						}
						else if(PlayerPrefs.GetInt(""+16) == 2)
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+16) == 1 )
						{
							GUI.DrawTexture (new Rect (270,425, 30,30), star_on);
							GUI.DrawTexture (new Rect (320,425, 30,30), star_off);
							GUI.DrawTexture (new Rect (370,425, 30,30), star_off);
							
						}
					}
					else
					for(int u=0; u<1;u++)
					{
						if(GUI.Button(new Rect(200,260,269,209),"",lvl_btn12))
						{
						}
						
						GUI.DrawTexture (new Rect (200,260,269,209), taala);						
					}
								
					// Level index 17 needs unlvls of at least 16.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=17)
					for(int v=0; v<1;v++)
					{
										
				
						if(GUI.Button(new Rect(505,260,269,209),"",lvl_btn13))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",17);
							
							PlayerPrefs.SetInt("lvl_chota",1);
				
							StartCoroutine (chawal());
						}
				
						if(PlayerPrefs.GetInt(""+17) == 3)
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (625,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (675,425, 30,30), star_on);
				
						}
						else if(PlayerPrefs.GetInt(""+17) == 2)
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (625,425, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (675,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+17) == 1 )
						{
							GUI.DrawTexture (new Rect (575,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (625,425, 30,30), star_off);
				
				
							GUI.DrawTexture (new Rect (675,425, 30,30), star_off);
				
							
						}	
					}
					else
					for(int v=0; v<1;v++)
					{
						if(GUI.Button(new Rect(505,260,269,209),"",lvl_btn13))
						{
						}
						
						GUI.DrawTexture (new Rect (505,260,269,209), taala);						
					}	
				
					// Level index 18 needs unlvls of at least 17.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=18)
					for(int w=0; w<1;w++)
					{
										
				
						if(GUI.Button(new Rect(810,260,269,209),"",lvl_btn14))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",18);
							
							PlayerPrefs.SetInt("lvl_chota",2);
				
							StartCoroutine (chawal());
						}
				
						if(PlayerPrefs.GetInt(""+18) == 3)
						{
				
					
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (930,425, 30,30), star_on);
				
						
							GUI.DrawTexture (new Rect (980,425, 30,30), star_on);
				
						}
						
						else if(PlayerPrefs.GetInt(""+18) == 2)
						{
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,425, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,425, 30,30), star_off);
				
						}
						else if(PlayerPrefs.GetInt(""+18) == 1 )
						{
							GUI.DrawTexture (new Rect (880,425, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,425, 30,30), star_off);
				
				
							GUI.DrawTexture (new Rect (980,425, 30,30), star_off);
				
							
						}	
					}
					else
					for(int w=0; w<1;w++)
					{
						if(GUI.Button(new Rect(810,260,269,209),"",lvl_btn14))
						{
						}
						
						GUI.DrawTexture (new Rect (810,260,269,209), taala);						
					}	
				
					// Level index 20 needs unlvls of at least 19; index 19 has no slot.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=20)
					for(int x=0; x<1;x++)
					{
										
				
						if(GUI.Button(new Rect(200,510,269,209),"",lvl_btn15))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",20);
							
							PlayerPrefs.SetInt("lvl_chota",3);
				
							StartCoroutine (chawal());
						}
				
						
						if(PlayerPrefs.GetInt(""+20) == 3)
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_on);
				
				
						}
						
						else if(PlayerPrefs.GetInt(""+20) == 2)
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+20) == 1 )
						{
							GUI.DrawTexture (new Rect (270,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (320,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (370,675, 30,30), star_off);
				
				
						}	
					}
					else
					for(int x=0; x<1;x++)
					{
						if(GUI.Button(new Rect(200,510,269,209),"",lvl_btn15))
						{
						}
						
						GUI.DrawTexture (new Rect (200,510,269,209), taala);						
					}	
				
					// Level index 21 needs unlvls of at least 20.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=21)
					for(int y=0; y<1;y++)
					{
										
				
						if(GUI.Button(new Rect(505,510,269,209),"",lvl_btn16))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",21);
							
							PlayerPrefs.SetInt("lvl_chota",4);
				
							StartCoroutine (chawal());
						}
				
						
						if(PlayerPrefs.GetInt(""+21) == 3)
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
				
					
							GUI.DrawTexture (new Rect (625,675, 30,30), star_on);
				
					
							GUI.DrawTexture (new Rect (675,675, 30,30), star_on);
				
				
						}
						else if(PlayerPrefs.GetInt(""+21) == 2)
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (625,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (675,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+21) == 1 )
						{
							GUI.DrawTexture (new Rect (575,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (625,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (675,675, 30,30), star_off);
				
							
						}	
					}
					else
					for(int y=0; y<1;y++)

					{
						if(GUI.Button(new Rect(505,510,269,209),"",lvl_btn16))
						{
						}
						
						GUI.DrawTexture (new Rect (505,510,269,209), taala);						
					}	
				
					// Level index 22 needs unlvls of at least 21. Its key "22" is inside the range
					// Start adds up, so its stars count toward tstars.
					if(PlayerPrefs.GetInt ("unlvls")+1 >=22)
					for(int z=0; z<1;z++)
					{
										
				
						if(GUI.Button(new Rect(810,510,269,209),"",lvl_btn17))
						{
							loding = true;
				
							PlayerPrefs.SetInt("desi_lvl",22);
							
							PlayerPrefs.SetInt("lvl_chota",5);
				
							StartCoroutine (chawal());
						}
				
						
						if(PlayerPrefs.GetInt(""+22) == 3)
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (930,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_on);
				
				
						}
						else if(PlayerPrefs.GetInt(""+22) == 2)
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
							
							GUI.DrawTexture (new Rect (930,675, 30,30), star_on);
				
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_off);
				
				
						}
						else if(PlayerPrefs.GetInt(""+22) == 1 )
						{
							GUI.DrawTexture (new Rect (880,675, 30,30), star_on);
				
							GUI.DrawTexture (new Rect (930,675, 30,30), star_off);
				
							GUI.DrawTexture (new Rect (980,675, 30,30), star_off);
				
							
						}	
					}
					else
					for(int z=0; z<1;z++)
					{
						if(GUI.Button(new Rect(810,510,269,209),"",lvl_btn17))
						{
						}
						
						GUI.DrawTexture (new Rect (810,510,269,209), taala);						
					}	
				
					// Page 2 has only the back arrow, so these buttons never store a page above 2.
					if(GUI.Button(new Rect(12,357,128,87),"",khabay))
						PlayerPrefs.SetInt("lvl",1);
				
				
			}
			
		}
		else if(ind == 100)
		{
			// Store screen: background and heading, then one drone page picked by ssind, then the
			// dividers and star total shared by every page.
			GUI.DrawTexture (new Rect (0, 0, 1280, 800), kaala);
			GUI.DrawTexture (new Rect(290,-10,700,111), store_heading);
			if(ssind==0)
			{
			
				GUI.DrawTexture(new Rect(0,170,1280,553), drones_bg[ssind]);
				GUI.Label(new Rect(0,610,430,124),"HANDY", dns);
			
				// Drone 0 needs no purchase. When it is not the chosen one, a select button stores
				// "dnum" 0, which is also what a missing key reads as, so it is the default.
				if(PlayerPrefs.GetInt ("dnum")==0)
				GUI.DrawTexture(new Rect(1043,640,223,43), selected);
				else
				{
					if(GUI.Button(new Rect(1043,640,223,43),"",select))
					PlayerPrefs.SetInt ("dnum",0);
				}
					
				GUI.Label(new Rect(440,617,200,32),"BATTERY POWER", ts);
				// All three stat rows on a page use the same bar image, taaqats[4 - ssind].
				GUI.DrawTexture(new Rect(640,610,373,32), taaqats[4]);
					
				GUI.Label(new Rect(440,653,200,32),"DRONE EFFICIENCY", ts);
				GUI.DrawTexture(new Rect(640,645,373,32), taaqats[4]);
					
				GUI.Label(new Rect(440,687,200,32),"DRONE HANDLING", ts);
				GUI.DrawTexture(new Rect(640,680,373,32), taaqats[4]);	
				
				// Forward to page 1; page 0 draws no back arrow.
				if (GUI.Button(new Rect(1100,356,77,88),"",aagay))
					ssind ++;
					
				
				
			}
			else if(ssind==1)
			{
				GUI.DrawTexture(new Rect(0,170,1280,553), drones_bg[ssind]);
				GUI.Label(new Rect(0,610,430,124),"SEEKER", dns);
				
				// Drones that cost stars have three states here: chosen shows the selected image,
				// owned ("drone2" is 1) shows select, and otherwise the price and a buy button are
				// shown.
				if(PlayerPrefs.GetInt ("dnum")==1)
				GUI.DrawTexture(new Rect(1043,640,223,43), selected);
				else if(PlayerPrefs.GetInt ("drone2")==1)
				{
					if(GUI.Button(new Rect(1043,640,223,43),"",select))
					PlayerPrefs.SetInt ("dnum",1);
				}
				else
				{
					GUI.Label(new Rect(0,565,1280,20),"Buy For 5 Stars", dns);
					if(GUI.Button(new Rect(1043,640,223,43),"",buy))
					{
						// A purchase needs the full price in tstars; with fewer stars the click
						// does nothing. Example: tstars 12 buys this drone and leaves 7.
						if(tstars>= 5)
						{
							// Spending raises "kharcha_pani" instead of lowering the stored stars
							// per level, so Start's sum minus this total gives the same balance
							// next time. tstars is lowered too, so the label updates without
							// adding everything up again. Buying does not choose the drone; the
							// select button shows on the next call because "drone2" is now 1.
							PlayerPrefs.SetInt ("kharcha_pani",PlayerPrefs.GetInt ("kharcha_pani",0)+5);
							PlayerPrefs.SetInt ("drone2",1);
							tstars -= 5;
						}
					}
				}
					
				GUI.Label(new Rect(440,617,200,32),"BATTERY POWER", ts);
				GUI.DrawTexture(new Rect(640,610,373,32), taaqats[3]);
					
				GUI.Label(new Rect(440,653,200,32),"DRONE EFFICIENCY", ts);
				GUI.DrawTexture(new Rect(640,645,373,32), taaqats[3]);
					
				GUI.Label(new Rect(440,687,200,32),"DRONE HANDLING", ts);
				GUI.DrawTexture(new Rect(640,680,373,32), taaqats[3]);	
				
				if (GUI.Button(new Rect(1100,356,77,88),"",aagay))
					ssind ++;
				if (GUI.Button(new Rect(103,356,77,88),"",peeche))
					ssind --;
					
				
			}
					else if(ssind==2)
			{
				GUI.DrawTexture(new Rect(0,170,1280,553), drones_bg[ssind]);
				// The name contains a newline, so it is drawn on two lines inside the tall name
				// Rect.
				GUI.Label(new Rect(0,610,430,124),"THE DRONE\nKNIGHT", dns);
				
				if(PlayerPrefs.GetInt ("dnum")==2)
				GUI.DrawTexture(new Rect(1043,640,223,43), selected);
				else if(PlayerPrefs.GetInt ("drone3")==1)
				{
					if(GUI.Button(new Rect(1043,640,223,43),"",select))
					PlayerPrefs.SetInt ("dnum",2);
				}
				else
				{
					GUI.Label(new Rect(0,565,1280,20),"Buy For 10 Stars", dns);
					if(GUI.Button(new Rect(1043,640,223,43),"",buy))
					{
						// Page 2 costs 10, paid the same way and recorded in "drone3".
						if(tstars>=10)
						{
							PlayerPrefs.SetInt ("kharcha_pani",PlayerPrefs.GetInt ("kharcha_pani",0)+10);
							PlayerPrefs.SetInt ("drone3",1);
							tstars -= 10;
						}
					}
				}
					
				GUI.Label(new Rect(440,617,200,32),"BATTERY POWER", ts);
				GUI.DrawTexture(new Rect(640,610,373,32), taaqats[2]);
					
				GUI.Label(new Rect(440,653,200,32),"DRONE EFFICIENCY", ts);
				GUI.DrawTexture(new Rect(640,645,373,32), taaqats[2]);
					
				GUI.Label(new Rect(440,687,200,32),"DRONE HANDLING", ts);
				GUI.DrawTexture(new Rect(640,680,373,32), taaqats[2]);	
				
				if (GUI.Button(new Rect(1100,356,77,88),"",aagay))
					ssind ++;
				
				if (GUI.Button(new Rect(103,356,77,88),"",peeche))
					ssind --;
					
				
			}
			else if(ssind==3)
			{
				GUI.DrawTexture(new Rect(0,170,1280,553), drones_bg[ssind]);
				GUI.Label(new Rect(0,610,430,124),"HAWK EYE", dns);
				
				if(PlayerPrefs.GetInt ("dnum")==3)
				GUI.DrawTexture(new Rect(1043,640,223,43), selected);
				else if(PlayerPrefs.GetInt ("drone4")==1)
				{
					if(GUI.Button(new Rect(1043,640,223,43),"",select))
					PlayerPrefs.SetInt ("dnum",3);
				}
				else
				{
					GUI.Label(new Rect(0,565,1280,20),"Buy For 15 Stars", dns);
					if(GUI.Button(new Rect(1043,640,223,43),"",buy))
					{
						// Page 3 costs 15, recorded in "drone4"; the price on each paid page is 5
						// times the page number.
						if(tstars>=15)
						{
							PlayerPrefs.SetInt ("kharcha_pani",PlayerPrefs.GetInt ("kharcha_pani",0)+15);
							PlayerPrefs.SetInt ("drone4",1);
							tstars -= 15;
						}
					}
				}
					
				GUI.Label(new Rect(440,617,200,32),"BATTERY POWER", ts);
				GUI.DrawTexture(new Rect(640,610,373,32), taaqats[1]);
					
				GUI.Label(new Rect(440,653,200,32),"DRONE EFFICIENCY", ts);
				GUI.DrawTexture(new Rect(640,645,373,32), taaqats[1]);
					
				GUI.Label(new Rect(440,687,200,32),"DRONE HANDLING", ts);
				GUI.DrawTexture(new Rect(640,680,373,32), taaqats[1]);	
				if (GUI.Button(new Rect(1100,356,77,88),"",aagay))
					ssind ++;
				
				if (GUI.Button(new Rect(103,356,77,88),"",peeche))
					ssind --;
				
				
			}
			else if(ssind==4)
			{
				GUI.DrawTexture(new Rect(0,170,1280,553), drones_bg[ssind]);
				GUI.Label(new Rect(0,610,430,124),"EXTRA HANDY", dns);
				
				if(PlayerPrefs.GetInt ("dnum")==4)
				GUI.DrawTexture(new Rect(1043,640,223,43), selected);
				else if(PlayerPrefs.GetInt ("drone5")==1)
				{
					if(GUI.Button(new Rect(1043,640,223,43),"",select))
					PlayerPrefs.SetInt ("dnum",4);
				}
				else
				{
					GUI.Label(new Rect(0,565,1280,20),"Buy For 20 Stars", dns);
					if(GUI.Button(new Rect(1043,640,223,43),"",buy))
					{
						// Page 4 costs 20, recorded in "drone5".
						if(tstars>=20)
						{
							PlayerPrefs.SetInt ("kharcha_pani",PlayerPrefs.GetInt ("kharcha_pani",0)+20);
							PlayerPrefs.SetInt ("drone5",1);
							tstars -= 20;
						}
					}
				}
					
				GUI.Label(new Rect(440,617,200,32),"BATTERY POWER", ts);
				GUI.DrawTexture(new Rect(640,610,373,32), taaqats[0]);
					
				GUI.Label(new Rect(440,653,200,32),"DRONE EFFICIENCY", ts);
				GUI.DrawTexture(new Rect(640,645,373,32), taaqats[0]);
					
				GUI.Label(new Rect(440,687,200,32),"DRONE HANDLING", ts);
				GUI.DrawTexture(new Rect(640,680,373,32), taaqats[0]);	
				
				// Last page: only a back arrow, so ssind cannot go past 4.
				if (GUI.Button(new Rect(103,356,77,88),"",peeche))
					ssind --;
			}
			
			
			// Thin vertical dividers at x 430 and 1029, on each side of the stat rows, drawn on
			// every store page.
			GUI.DrawTexture(new Rect(430,598,1,125),blade);
			GUI.DrawTexture(new Rect(1029,598,1,125),blade);
			
			// Shows the live tstars value, so the total drops as soon as a purchase goes through.
			GUI.Label(new Rect(1260,185,10,10),"Total Stars : "+tstars, ls);
			
		}
	}
	
	
}
