/*
 * Picks up and drops scene objects with a short ray and drives the matching hint visuals. Each
 * frame CheckForHit casts 0.04 units along raycastObject's back direction. A hit on a "ThisObj"
 * object, while nothing is carried and no cooldown runs, parents it to raycastObject and stores
 * its name in ObjectPicked. Separately, the hit object's name selects one highlight rect and sets
 * FX, which makes Update hide every effect object. DropButton releases the object and starts a
 * 4-second cooldown that OffFlageAfter4Sec ends, while Invoke-driven tutorial steps and a level-0
 * arrow guide the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RayCastingForDetect : MonoBehaviour {
    /// <summary>
    /// Origin of the ray and new parent of each picked-up object, so a carried object moves with
    /// it.
    /// </summary>
    public GameObject raycastObject;
    /// <summary>
    /// Name of the carried object, or null when none. It is static, so every instance and other
    /// classes share it. It stays set through the drop cooldown, which blocks a new pickup until
    /// OffFlageAfter4Sec clears it.
    /// </summary>
    public static string ObjectPicked;

    /// <summary>
    /// Effect objects for the kitchen; this array and the other two ChangeFX arrays each need at
    /// least six elements, since indices 0 to 5 are used directly.
    /// </summary>
    public GameObject [] ChangeFXKitchen;
    /// <summary>
    /// Set false only in Start. Any hit on one of the eighteen named objects sets it true, and
    /// nothing in this class clears it, so from then on the effect objects stay hidden.
    /// </summary>
    private bool FX;
    /// <summary>
    /// Highlight rects, one per named object, indexed 0 to 5 in the order CheckForHit tests the
    /// names; each of the three rect arrays needs at least six elements.
    /// </summary>
    public GameObject[] _RectsForPicking;
    public GameObject[] _RectsForPickingLivingRoom;
    public GameObject[] _RectsForPickingComputerTable;
    public GameObject[] ChangeFXLivingRoom;
    public GameObject[] ChangeFXComputerTable;
    /// <summary>
    /// Two guide arrows: index 0 before a pickup, index 1 after it, and neither on levels other
    /// than 0.
    /// </summary>
    public GameObject[] FollowArrowTwo;
    /// <summary>
    /// True during the 4-second cooldown after a drop; while set, both pickup and DropButton do
    /// nothing. Static, like ObjectPicked.
    /// </summary>
    public static bool Flage;
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run counts as level 0 and
        // shows arrow 0; any other level hides both arrows.
        if(PlayerPrefs.GetInt("LevelSelection") == 0 ) 
        {
            FollowArrowTwo[0].SetActive(true);
            FollowArrowTwo[1].SetActive(false);
        }
        else if(PlayerPrefs.GetInt("LevelSelection") != 0 ) 
        {
            FollowArrowTwo[0].SetActive(false);
            FollowArrowTwo[1].SetActive(false);
        }
          // Static fields keep their values across scene loads, so they are reset here; otherwise
          // a reload during a cooldown or while carrying would start with pickups blocked.
          FX = false;
        Flage = false;
        ObjectPicked = null;
        // Instruction 0 stays up for 5.4 s of scaled time before OffTutorailPhase switches to
        // instruction 1, unless a pickup comes first.
        Insctruction[0].SetActive(true);
        // Invoke finds the method by its name string, so renaming OffTutorailPhase or
        // OffTutorailPhaseTwo breaks these calls without a compile error.
        Invoke("OffTutorailPhase",5.4f);
        // No highlight rect shows until the ray first touches a named object.
        ObjetRectOff();
        // All eighteen effect objects start visible and stay so until the first named hit sets FX.
        ChangeFXKitchen[0].SetActive(true);
        ChangeFXKitchen[1].SetActive(true);
        ChangeFXKitchen[2].SetActive(true);
        ChangeFXKitchen[3].SetActive(true);
        ChangeFXKitchen[4].SetActive(true);
        ChangeFXKitchen[5].SetActive(true);

        ChangeFXLivingRoom[0].SetActive(true);
        ChangeFXLivingRoom[1].SetActive(true);
        ChangeFXLivingRoom[2].SetActive(true);
        ChangeFXLivingRoom[3].SetActive(true);
        ChangeFXLivingRoom[4].SetActive(true);
        ChangeFXLivingRoom[5].SetActive(true);

        ChangeFXComputerTable[0].SetActive(true);
        ChangeFXComputerTable[1].SetActive(true);
        ChangeFXComputerTable[2].SetActive(true);
        ChangeFXComputerTable[3].SetActive(true);
        ChangeFXComputerTable[4].SetActive(true);
        ChangeFXComputerTable[5].SetActive(true);
    }
     /// <summary>
     /// Filled by Physics.Raycast in CheckForHit and read only inside that method's hit branch.
     /// </summary>
     RaycastHit objectHit;

    void Update()
    {
        // Runs before the FX test, so the effect objects are already hidden in the frame in which
        // a named object is first hit.
        CheckForHit();

        if(FX == true)
        {
            // Once FX is true this block runs every frame; calling SetActive(false) on an object
            // that is already inactive changes nothing.
            ChangeFXKitchen[0].SetActive(false);
            ChangeFXKitchen[1].SetActive(false);
            ChangeFXKitchen[2].SetActive(false);
            ChangeFXKitchen[3].SetActive(false);
            ChangeFXKitchen[4].SetActive(false);
            ChangeFXKitchen[5].SetActive(false);

            ChangeFXLivingRoom[0].SetActive(false);
            ChangeFXLivingRoom[1].SetActive(false);
            ChangeFXLivingRoom[2].SetActive(false);
            ChangeFXLivingRoom[3].SetActive(false);
            ChangeFXLivingRoom[4].SetActive(false);
            ChangeFXLivingRoom[5].SetActive(false);

            ChangeFXComputerTable[0].SetActive(false);
            ChangeFXComputerTable[1].SetActive(false);
            ChangeFXComputerTable[2].SetActive(false);
            ChangeFXComputerTable[3].SetActive(false);
            ChangeFXComputerTable[4].SetActive(false);
            ChangeFXComputerTable[5].SetActive(false);
        }
    }
     void CheckForHit()
    {
        // TransformDirection turns the local back axis (negative Z) into a world direction, so the
        // ray leaves the back of raycastObject and turns with it.
        Vector3 fwd = raycastObject.transform.TransformDirection(Vector3.back);
        // The drawn line is 0.07 long, but the cast below detects hits only within its first 0.04.
        Debug.DrawRay(raycastObject.transform.position, fwd * 0.07f, Color.green);
        // Only the nearest collider within 0.04 units counts; objects without a collider are never
        // seen.
        if (Physics.Raycast(raycastObject.transform.position, fwd, out objectHit, 0.04f))
        {
            // For Check the object.
            Debug.Log("This Object Having Tag: " + objectHit.transform.tag);
            // These logs print every frame that the ray touches any collider, tagged or not.
            Debug.Log("This Object Having Name: " + objectHit.transform.name);

            // Pickup needs the tag, no carried object and no cooldown. While something is carried
            // and Flage is false, neither this branch nor the next one runs.
            if (objectHit.transform.tag == "ThisObj" && ObjectPicked == null && Flage == false)
            {
                // DropButton later finds the object again with GameObject.Find on this name, so
                // pickable objects need distinct names for the right one to be released.
                ObjectPicked = objectHit.transform.name;
                // Setting transform.parent keeps the world position, so the object stays where it
                // was hit and then follows raycastObject.
                objectHit.transform.parent = raycastObject.transform;
                // Gravity that a drop turned on goes off again while the object is carried.
                objectHit.transform.GetComponent<Rigidbody>().useGravity = false;
                                // The log reads the new parent, which is raycastObject.
                                Debug.Log("Player's Grand parent: " + objectHit.transform.parent.name);
                    // On level 0 the guide switches from arrow 0 to arrow 1; on other levels both
                    // stay hidden.
                    if(PlayerPrefs.GetInt("LevelSelection") == 0 ) 
                    {
                        FollowArrowTwo[1].SetActive(true);
                        FollowArrowTwo[0].SetActive(false);
                    }
                    else if(PlayerPrefs.GetInt("LevelSelection") != 0 ) 
                    {
                        FollowArrowTwo[1].SetActive(false);
                        FollowArrowTwo[0].SetActive(false);
                    }
                // A pickup before OffTutorailPhase (5.4 s) cancels it, so the tutorial does not
                // go back to instruction 1.
                CancelInvoke("OffTutorailPhase");
                // Instruction 2 appears 2 seconds after each pickup. Example: a pickup at 3 s
                // cancels the 5.4 s step, so instruction 1 never shows and instruction 2 shows at
                // 5 s. A pickup at 7 s comes after instruction 1 has shown, and instruction 2
                // replaces it at 9 s.
                Invoke("OffTutorailPhaseTwo",2f);
                        
            }
            else if(Flage == true) {
                // During the cooldown the hit is only logged; the name checks below still run.
                Debug.Log("Dont Do Any tHING becasue of your flage is :" + Flage);
            }


            // Kitchen Rect.
            if (objectHit.transform.name == "Bottel" )
            {
                // The name checks ignore the tag, ObjectPicked and Flage, so merely pointing at a
                // named object selects its rect and sets FX. Names must match exactly. Kitchen
                // branches touch only _RectsForPicking: Bottel 0, Glass 1, ParentKnife 2,
                // ParentFruitBox 3, ParentJuice 4, ParentPlate 5.
                _RectsForPicking[0].SetActive(true);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[5].SetActive(false);
                FX = true;
            }
            else if(objectHit.transform.name == "Glass" )
            {
                // Kitchen branches leave the other two arrays alone, so hitting ParentCan and then
                // Glass leaves living-room rect 1 visible next to kitchen rect 1.
                _RectsForPicking[1].SetActive(true);
                FX = true;

                _RectsForPicking[0].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[5].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentKnife" )
            {
                _RectsForPicking[2].SetActive(true);
                FX = true;
                _RectsForPicking[0].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[5].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentFruitBox" )
            {
                _RectsForPicking[3].SetActive(true);
                FX = true;

                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[5].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentJuice" )
            {
                _RectsForPicking[4].SetActive(true);
                FX = true;

                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
                _RectsForPicking[5].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentPlate" )
            {
                _RectsForPicking[5].SetActive(true);
                FX = true;

                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
            // Living Room Rect
            else if (objectHit.transform.name == "ParentBottelLive" )
            {
                // Living-room branches show one _RectsForPickingLivingRoom entry (ParentBottelLive
                // 0, ParentCan 1, ParentMug 2, ParentGlassLive 3, ParentMagzine 4, ParentBookLive
                // 5). They also hide all kitchen rects but leave the computer-table rects as they
                // are, so after Mouse and then ParentCan, computer-table rect 0 and living-room
                // rect 1 are both visible.
                _RectsForPickingLivingRoom[0].SetActive(true);
                FX = true;
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                
                _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
            else if(objectHit.transform.name == "ParentCan" )
            {
                _RectsForPickingLivingRoom[1].SetActive(true);
                FX = true;

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentMug" )
            {
                _RectsForPickingLivingRoom[2].SetActive(true);
                FX = true;

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);

                // FX was set true above, so both logs print True.
                Debug.Log("Working:: Before FX: " + FX );
                Debug.Log("Working:: After FX: " + FX );


            }
             else if(objectHit.transform.name == "ParentGlassLive" )
            {
                _RectsForPickingLivingRoom[3].SetActive(true);
                FX = true;

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);

            }
             else if(objectHit.transform.name == "ParentMagzine" )
            {
                _RectsForPickingLivingRoom[4].SetActive(true);
                FX = true;

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);  

                _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentBookLive" )
            {
                _RectsForPickingLivingRoom[5].SetActive(true);
                FX = true;

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);

                _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
            
            // Computer Table Rect
             else if(objectHit.transform.name == "Mouse" )
            {
                // Computer-table branches show one _RectsForPickingComputerTable entry, indexed 0
                // to 5 in the order tested starting with Mouse. They hide all living-room and
                // kitchen rects, so a computer-table hit leaves exactly one of the eighteen rects
                // visible.
                _RectsForPickingComputerTable[0].SetActive(true);
                FX = true;

                _RectsForPickingComputerTable[1].SetActive(false);
                _RectsForPickingComputerTable[2].SetActive(false);
                _RectsForPickingComputerTable[3].SetActive(false);
                _RectsForPickingComputerTable[4].SetActive(false);
                _RectsForPickingComputerTable[5].SetActive(false);


                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                 _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
            // Computer Table Rect
             else if(objectHit.transform.name == "ParentTab" )
            {
                // ParentTab selects index 1; the remaining computer-table branches follow the same
                // pattern with indices 2 to 5.
                _RectsForPickingComputerTable[1].SetActive(true);
                FX = true;

                _RectsForPickingComputerTable[0].SetActive(false);
                _RectsForPickingComputerTable[2].SetActive(false);
                _RectsForPickingComputerTable[3].SetActive(false);
                _RectsForPickingComputerTable[4].SetActive(false);
                _RectsForPickingComputerTable[5].SetActive(false);

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                 _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
             else if(objectHit.transform.name == "MountainDew" )
            {
                _RectsForPickingComputerTable[2].SetActive(true);
                FX = true;

                _RectsForPickingComputerTable[0].SetActive(false);
                _RectsForPickingComputerTable[1].SetActive(false);
                _RectsForPickingComputerTable[3].SetActive(false);
                _RectsForPickingComputerTable[4].SetActive(false);
                _RectsForPickingComputerTable[5].SetActive(false);

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                 _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentMobile" )
            {
                _RectsForPickingComputerTable[3].SetActive(true);
                FX = true;

                _RectsForPickingComputerTable[0].SetActive(false);
                _RectsForPickingComputerTable[1].SetActive(false);
                _RectsForPickingComputerTable[2].SetActive(false);
                _RectsForPickingComputerTable[4].SetActive(false);
                _RectsForPickingComputerTable[5].SetActive(false);

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                 _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentMugComputer" )
            {
                _RectsForPickingComputerTable[4].SetActive(true);
                FX = true;

                _RectsForPickingComputerTable[0].SetActive(false);
                _RectsForPickingComputerTable[1].SetActive(false);
                _RectsForPickingComputerTable[2].SetActive(false);
                _RectsForPickingComputerTable[3].SetActive(false);
                _RectsForPickingComputerTable[5].SetActive(false);

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                 _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
             else if(objectHit.transform.name == "ParentBookComputer" )
            {
                _RectsForPickingComputerTable[5].SetActive(true);
                FX = true;

                _RectsForPickingComputerTable[0].SetActive(false);
                _RectsForPickingComputerTable[1].SetActive(false);
                _RectsForPickingComputerTable[2].SetActive(false);
                _RectsForPickingComputerTable[3].SetActive(false);
                _RectsForPickingComputerTable[4].SetActive(false);

                _RectsForPickingLivingRoom[0].SetActive(false);
                _RectsForPickingLivingRoom[1].SetActive(false);
                _RectsForPickingLivingRoom[2].SetActive(false);
                _RectsForPickingLivingRoom[3].SetActive(false);
                _RectsForPickingLivingRoom[4].SetActive(false);
                _RectsForPickingLivingRoom[5].SetActive(false);

                 _RectsForPicking[5].SetActive(false);
                _RectsForPicking[4].SetActive(false);
                _RectsForPicking[3].SetActive(false);
                _RectsForPicking[2].SetActive(false);
                _RectsForPicking[1].SetActive(false);
                _RectsForPicking[0].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Releases the carried object so that gravity takes it. The object must have a Rigidbody.
    /// Nothing happens while ObjectPicked is null or the cooldown runs.
    /// </summary>
    public void DropButton()
    {
        // Logs on every press, including when nothing is carried.
        Debug.Log("The Object Which Picked By RayCasting : " + ObjectPicked);

        if(ObjectPicked != null && Flage == false) 
        {   
            // GameObject.Find searches active objects by name, so the carried object must still be
            // active. Clearing the parent keeps its world position, so it falls from where it was
            // held.
            GameObject.Find(ObjectPicked).transform.parent = null;
            GameObject.Find(ObjectPicked).GetComponent<Rigidbody>().useGravity = true;
            // ObjectPicked stays set during the cooldown, but a second press does nothing then, so
            // only one reset is pending. Invoke runs on scaled time, so a pause
            // (timeScale 0) also holds the 4 s cooldown.
            Flage = true;
            // Until OffFlageAfter4Sec runs, the pickup test in CheckForHit also fails, because
            // Flage is true and ObjectPicked is still set.
            Invoke("OffFlageAfter4Sec",4);
        }
    }
    void OffFlageAfter4Sec()
    {
        // Clearing both fields reopens pickup; the highlight rects and FX are left as they are.
        Flage = false;
         ObjectPicked = null;
        Debug.Log("After 4 sec your flage is: " + Flage);
    }
    /// <summary>
    /// Hides all eighteen highlight rects; in this class only Start calls it.
    /// </summary>
    void ObjetRectOff() 
    {
        // Kitchen Rect.
        _RectsForPicking[0].SetActive(false);
        _RectsForPicking[1].SetActive(false);
        _RectsForPicking[2].SetActive(false);
        _RectsForPicking[3].SetActive(false);
        _RectsForPicking[4].SetActive(false);
        _RectsForPicking[5].SetActive(false);

        // Living Room
        _RectsForPickingLivingRoom[0].SetActive(false);
        _RectsForPickingLivingRoom[1].SetActive(false);
        _RectsForPickingLivingRoom[2].SetActive(false);
        _RectsForPickingLivingRoom[3].SetActive(false);
        _RectsForPickingLivingRoom[4].SetActive(false);
        _RectsForPickingLivingRoom[5].SetActive(false);

        //  Computer Table Rect.
        _RectsForPickingComputerTable[0].SetActive(false);
        _RectsForPickingComputerTable[1].SetActive(false);
        _RectsForPickingComputerTable[2].SetActive(false);
        _RectsForPickingComputerTable[3].SetActive(false);
        _RectsForPickingComputerTable[4].SetActive(false);
        _RectsForPickingComputerTable[5].SetActive(false);
    }


    /// <summary>
    /// Tutorial panels: 0 is shown at Start, 1 after 5.4 s without a pickup, and 2 two seconds
    /// after a pickup. At least three elements are needed.
    /// </summary>
    public GameObject[] Insctruction;
    /// <summary>
    /// Shows only instruction 1; CheckForHit cancels this call if a pickup comes first.
    /// </summary>
    void OffTutorailPhase()
    {
        Insctruction[0].SetActive(false);
        Insctruction[1].SetActive(true);
        Insctruction[2].SetActive(false);
    }
    /// <summary>
    /// Shows only instruction 2. It is scheduled anew on each pickup, so it can run again after
    /// later pickups.
    /// </summary>
    void OffTutorailPhaseTwo()
    {
        Insctruction[2].SetActive(true);
        Insctruction[0].SetActive(false);
        Insctruction[1].SetActive(false);
    }
}
