/*
 * Counts down a time in a Text label as minutes and zero-padded seconds. Awake runs before Start,
 * so the start time comes from the Inspector values of Minutes and Seconds, not from the 2 and 30
 * that Start writes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

	public class TimeDownTime : MonoBehaviour
	{
		public int Minutes; 
        public int Seconds;
		Text m_text;
		public static float m_leftTime;

        void Start()
        {
            
             Minutes = 2;
             Seconds = 30;
        }
		
		void Awake ()
		{
			m_text = GetComponent <Text> ();
			m_leftTime = GetInitialTime ();
		}
		
		void Update ()
		{
            
			if (m_leftTime > 0)
            {
				m_leftTime -= Time.deltaTime;
                Minutes = GetLeftMinutes ();
                Seconds = GetLeftSeconds ();
                
                if (m_leftTime > 0)
                {
                    // Example: 95.7 seconds left gives 1 and 35, shown as "1:35".
                    m_text.text = "" + Minutes + ":" + Seconds.ToString ("00");
                }
                else 
                {
                    m_text.text =  "Time : 0:00";
                }
            }
			if (m_leftTime < 0)
            {
                // Logs every frame once the time drops below zero.
                Debug.Log("Times Up");
            }
		}



         float GetInitialTime ()
		{
			return (Minutes * 60f) + Seconds;
		}

    
		int GetLeftMinutes()
		{
			return Mathf.FloorToInt (m_leftTime / 60f);
		}

		int GetLeftSeconds()
		{
			return Mathf.FloorToInt (m_leftTime % 60f);
		}
	}
