/*
 * Asks the Android activity to run its Java Unlock method, and marks a level unlocked in
 * PlayerPrefs when UnlockCallBack runs, which pressing the A key also does. The first instance is
 * kept across scene loads and any later copy destroys its own object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdManager : MonoBehaviour
{
    public static AdManager Instance;

    void Start()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            UnlockCallBack();
        }
        
    }

    public void Unlock()
    {
        Debug.Log("-------------广告-------------");

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))//获取安卓的java类其实就是UnityPlayerActivity的java类
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))//currentActivity为固定写法（目的获取指定的类，通过这个类目的为获取这个类下边的所有东西）
            {
               
                jo.Call("Unlock");//java 方法名            

            }
        }
    }
    public void UnlockCallBack()
    {


        // The key is dust_Level followed by the unlock number, so an unlockNum of 3 stores 1 under
        // dust_Level3.
        PlayerPrefs.SetInt("dust_Level" + LevelSelevtion.unlockNum, 1);
      
    }
}
