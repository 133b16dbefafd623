using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Checks every frame whether the mission has failed or succeeded. It swaps the result panels and
/// asks the Android activity once for its end screen.
/// </summary>
public class TimeScaleMissionFale : MonoBehaviour
{    
    /// <summary>
    /// Indices used here: 0 fail panel, 1 complete panel, 2 mission panel, 5 ground rectangle, 6
    /// health, 7 time, 8 battery. The array needs at least nine entries.
    /// </summary>
    public GameObject []TwoObject;

      public static TimeScaleMissionFale instance;
    public  bool isShown;
    public  string gameId = "YOUR_GAME_ID";
    // Start is called before the first frame update
    void Start()
    {
        isShown = false;
        // The flag is static and outlives a scene load, so it is cleared here to keep an old value
        // from triggering the fallback branch.
        MissionFaileCoding.Fail=false;
        gameId = "YOUR_GAME_ID";

        // Both result panels stay hidden until Update picks an outcome.
        TwoObject[0].SetActive(false);  //Mission Fail
        TwoObject[1].SetActive(false);  //Mission Compltet

     if (instance != null)
            {
                instance = this;
            }
                else
            {
              instance = this;

             }
    }
   
   public void HealthFullForButton()
{
JustCheckCollision.HealthCount=100;

}

    // Update is called once per frame
    void Update()
    { 
        

        

///////////////////WorkWithOr//////////////////////////////////////////////////////
        if((TimeDownTime.m_leftTime<0.0f&&_RectScript.score==0)||(JustCheckCollision.HealthCount<=0&&_RectScript.score==0)||(BettryScripts.BettryAmount<=0f&&_RectScript.score==0))   //Mission Fail tikoci
                {
                    // Fail means score is still 0 and at least one of time, health or battery has
                    // run out.
                    Debug.Log ("InUpdate Mission fail");
                    TwoObject[0].SetActive(true);  //Mission Fail
                    TwoObject[1].SetActive(false);  //Mission Compltet
                   

                   
                    TwoObject[2].SetActive(false); //Mission Pannel De Avtive
                    TwoObject[5].SetActive(false); //_RectangelPlaceOnGround2
                    TwoObject[6].SetActive(false); //Health UI
                     TwoObject[7].SetActive(false); //Time Scale UI
                     TwoObject[8].SetActive(false); //Bettry SCore
                     
                      // isShown keeps ShowOver from firing again on every frame that this branch
                      // holds.
                      if(!isShown)
             {
           isShown =true; // What ever your inits are you don't want to display the ad afterwards


              // Calls ShowOver on the current Unity Android activity, which needs the Android
              // player. The using blocks release the Java references.
              using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            activity.Call("ShowOver");
        }
            }

                }//Mission fail over

//Mission Com=========================================================================================================
 else if(TimeDownTime.m_leftTime>0.0f&&_RectScript.score!=0||JustCheckCollision.HealthCount>0&&_RectScript.score!=0||BettryScripts.BettryAmount>0f&&_RectScript.score!=0) //Mission Tittokhon tiki ache
                {
                  // Reached when score is not 0 and at least one of time, health or battery
                  // remains.
                  Debug.Log ("InUpdate Mission Comp");
                  TwoObject[1].SetActive(true);  //Mission Compltet
                     TwoObject[0].SetActive(false); //Mission Fail
                     TwoObject[2].SetActive(false); //Mission Pannel De Avtive
                     TwoObject[5].SetActive(false); //_RectangelPlaceOnGround2
                     TwoObject[6].SetActive(false); //Health UI
                     TwoObject[7].SetActive(false); //Time Scale UI
                     TwoObject[8].SetActive(false); //Bettry SCore


           // isShown is shared with the fail branch, so the end screen is requested once,
           // whichever outcome comes first.
           if(!isShown)
             {
           isShown =true; // What ever your inits are you don't want to display the ad afterwards

           Debug.Log("胜利");
              using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            activity.Call("ShowOver");
        }
            }

                }   //Mission end
                    else if(!MissionFaileCoding.Fail)
                    {
                        Debug.Log("Value is: " + MissionFaileCoding.Fail);
                    }
                    
             else if(MissionFaileCoding.Fail==true)

                     
                     {
                         // Fallback for failure flagged through MissionFaileCoding.Fail. It does
                         // not touch the ground rectangle at index 5.
                         Debug.Log("your Mission have been failed But panel is Not On");
                     if(!isShown)
             {
           isShown =true; // What ever your inits are you don't want to display the ad afterwards

              using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            activity.Call("ShowOver");
        }
            }

                         TwoObject[0].SetActive(true);  //Mission Fail
                         TwoObject[1].SetActive(false);  //Mission Compltet
                        

                        
                         TwoObject[2].SetActive(false); //Mission Pannel De Avtive
                         TwoObject[6].SetActive(false); //Health UI
                         TwoObject[7].SetActive(false); //Time Scale UI
                         TwoObject[8].SetActive(false); //Bettry SCore
                    


                     }

    }//Maission fial to mission compt



        

}
