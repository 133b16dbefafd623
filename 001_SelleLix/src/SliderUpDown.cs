/*
 * Flies Drone up and down from a slider while the slider is held: mouseDn starts the steering,
 * MUSUP stops it, and when not held the slider snaps back to 0. Each frame the value is copied
 * into a static field. Height limits push the drone back by 0.5 units; otherwise the value's band
 * sets a vertical speed. PauseButton and ResumeButton swap the panels and set Time.timeScale to 0
 * or 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

    public class SliderUpDown : MonoBehaviour
    {
        public Slider Controller;
        public GameObject Drone;
        public GameObject GamePanel;
        public GameObject PausePanel;
        /// <summary>
        /// Copied from the slider every frame so other classes can read it without a reference.
        /// </summary>
        public static float SliderValueUpDownWorkig;
        private bool SliderFlage;

        // for Ads
        public GameObject[]  videopanel;
        public GameObject JoyStickControl;
        public static string str = null;
        public float UpWordForce = 10f;
        void Start()
        {
            SliderFlage = false;
            GamePanel.SetActive(true);
            PausePanel.SetActive(false);
            str = null;

        }
        void Update()
        {
            SliderValueUpDownWorkig = Controller.value;

            Debug.Log(Drone.transform.position.y);
            if(SliderFlage == true)
            {
                // The limit pushes move 0.5 units per frame without Time.deltaTime, so they act
                // even while paused, unlike the speed bands.
                if(Drone.transform.position.y < -15f)
                {
                    Vector3 positiontwo = Drone.transform.position;
                    positiontwo.y += 0.5f;
                    Drone.transform.position = positiontwo;
                    Debug.Log("Collision Detection Down");
                }
                else if(Drone.transform.position.y >= -1.947014f && SliderValueUpDownWorkig <= 0f)
                {
                    // Above about -1.947 the drone is pushed down whatever the slider says;
                    // between -2 and that height, only a positive slider pushes it down. Example:
                    // y = -1.95 with value 0.5 fails this test and matches the next one.
                    Vector3 position = Drone.transform.position;
                    position.y -= 0.5f;
                    Drone.transform.position = position;
                    Debug.Log("Collision Detection Up");
                }
                else if(Drone.transform.position.y >= -2 && SliderValueUpDownWorkig > 0f)
                {
                    Vector3 positionthri = Drone.transform.position;
                    positionthri.y -= 0.5f;
                    Drone.transform.position = positionthri;
                    Debug.Log("Collision Detection Up 2");
                }
                 else if(SliderValueUpDownWorkig == 1f)
                {
                    // A value of exactly 1 flies at 1.5 units per second; Translate moves along
                    // the drone's own up axis.
                    Drone.transform.Translate(Vector3.up * Time.deltaTime * 1.5f);
                }
                // Up Controller
                else if (SliderValueUpDownWorkig > 0.3f && SliderValueUpDownWorkig < 0.6f)
                {
                    // Upward speed drops as the value rises: 1 between 0.3 and 0.6, 0.4 up to 0.8,
                    // and 0.08 below 1. The open bounds leave values of exactly 0.3, 0.6, 0.8,
                    // -0.3, -0.6 or -0.8, and everything from -0.3 to 0.3, without movement.
                    Drone.transform.Translate(Vector3.up * Time.deltaTime * 1f);
                }
                 else if (SliderValueUpDownWorkig > 0.6f && SliderValueUpDownWorkig < 0.8f)
                {
                    Drone.transform.Translate(Vector3.up * Time.deltaTime * 0.4f);
                }
                 else if (SliderValueUpDownWorkig > 0.8f && SliderValueUpDownWorkig < 1f)
                {
                     Drone.transform.Translate(Vector3.up * Time.deltaTime * 0.08f);
                }
                // Down Controller
                 else if (SliderValueUpDownWorkig < -0.3f && SliderValueUpDownWorkig  > -0.6f)
                {
                     // Downward speed grows as the slider goes lower: 0.4, then 1, then 1.2 from
                     // just below -0.8 down to -1 inclusive.
                     Drone.transform.Translate(Vector3.down * Time.deltaTime * 0.4f);
                }
                else if (SliderValueUpDownWorkig < -0.6f && SliderValueUpDownWorkig > -0.8f)
                {
                     Drone.transform.Translate(Vector3.down * Time.deltaTime * 1f);
                }
                else if (SliderValueUpDownWorkig < -0.8f && SliderValueUpDownWorkig >= -1f)
                {
                     Drone.transform.Translate(Vector3.down * Time.deltaTime * 1.2f);
                }
            }
            
            else if(SliderFlage == false)
            {
                // A released slider is set back to 0 every frame until mouseDn runs again.
                Controller.value = 0f;
            }

            // A static flag raised by JustCheckCollision resets the slider and is cleared here, so
            // each raise takes effect for one frame.
            if(JustCheckCollision.CheckDronHight == true)
            {
                Controller.value = 0f; 
                Debug.Log(Drone.transform.position);
                JustCheckCollision.CheckDronHight = false;
            }


        }

        public void mouseDn()
        {
            Debug.Log("Mo Dn");
            // Steering starts on press; the Update branches above run only while this is true.
            SliderFlage = true;

        }
        public void MUSUP()
        {
            Vector3 dispo = Drone.transform.position;
            Drone.transform.position = dispo;
            // Stops steering; the next Update snaps the slider to 0.
            SliderFlage = false;
        }
        

        // For Pause Button.
        public void PauseButton()
        {
            GamePanel.SetActive(false);
            JoyStickControl.SetActive(false);
            videopanel[0].SetActive(false);
            videopanel[1].SetActive(false);
            PausePanel.SetActive(true);
            // A timeScale of 0 stops the deltaTime-based movement and anything timed by Invoke.
            // videopanel needs two elements.
            Time.timeScale = 0f;
        }
        public void ResumeButton()
        {
            GamePanel.SetActive(true);
            JoyStickControl.SetActive(true);
            videopanel[0].SetActive(true);
            videopanel[1].SetActive(true);
            PausePanel.SetActive(false);
            Time.timeScale = 1f;
        }

        
         public void ShowAd()
        {
           
        }
        IEnumerator renable(GameObject obj)
        {
            // WaitForSeconds uses scaled time, so this wait does not end while the game is paused.
            yield return new WaitForSeconds(2f);
                obj.GetComponent<RectTransform>().localScale = new Vector2(0f, 0f);
        }

        public void ButtonName(string strnew)
        {
            // Stores the name in the static str, which Start resets to null.
            str = strnew;
        }   
    }
