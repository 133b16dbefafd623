/*
 * Drains a shared static charge from 100 by one unit per second of scaled time, shows its whole
 * part in BettryText and stores it under a PlayerPrefs key each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BettryScripts : MonoBehaviour
{
    public  static float BettryAmount;
    public Text BettryText;
    public static BettryScripts instance;
    void Start()
    {
        BettryAmount = 100f;
        BettryText.text = "ThisBettry: " + BettryAmount;

        if (instance != null)
        {
            instance = this;
        }
        else
        {
            instance = this;
        }
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetFloat("BettryAmountForPlayerPref", BettryAmount);
        if (BettryAmount > 0)
        {
            BettryAmount -= Time.deltaTime;
            if (BettryAmount > 0)
            {
                // The int cast truncates, so 42.9 shows as 42; at zero or below, the label keeps
                // its last text.
                BettryText.text = "" + (int)BettryAmount;
            }
        }
    }
    public void BettryFullForButton()
    {
        BettryAmount = 100f;

    }

}
