/*
 * A persistent Unity component that asks the Adunion4Unity plugin for banner and interstitial ads,
 * using static flags and counters that survive scene loads. Awake registers this object's name
 * with the plugin. Start picks an ad from a stored value and the IsGameStart flag. Scene loads
 * send deaths to ShowRoleResetAD.
 */
using UnityEngine;


public class AdGameObject: MonoBehaviour {
    
    public static AdGameObject adGameObject = null;

    public const string startNumkey = "startNumkey";
    public static bool IsGameStart = false;
    public static int roleResetNum = 0;
    public static bool roleIeDead = false;
    void Awake()
    {
        GameObject.DontDestroyOnLoad(this.gameObject);
        Adunion4Unity.Instance.setHandleName(gameObject.name);
    }

    // Use this for initialization
    void Start () {
        adGameObject = this;
        // GetInt yields 0 when the key is absent, so the first run only stores 1 and shows
        // nothing; later runs show "1" on the first Start and "3" after that.
        int startNum = PlayerPrefs.GetInt(startNumkey);
        if(startNum <= 0)
        {
            startNum = 1;
            PlayerPrefs.SetInt(startNumkey, startNum);
        }
        else if(!IsGameStart)
        {
            IsGameStart = true;
            Adunion4Unity.Instance.showInterstitial("1");
        }
        else
        {
            Adunion4Unity.Instance.showInterstitial("3");
        }
	}


        //显示Banner
        public static void ShowBannerAD()
       {
        Adunion4Unity.Instance.showBannerAd(1);
    }
    public static void CloseBannerAD()
    {
        Adunion4Unity.Instance.closeBannerAd();
    }

    public static void ShowRoleResetAD()
    {
        roleResetNum++;
        // Resets 3, 6, 9 and so on show "4"; all other resets show "2".
        if(roleResetNum % 3 == 0)
        {
            Adunion4Unity.Instance.showInterstitial("4");
        }
        else
        {
            Adunion4Unity.Instance.showInterstitial("2");
        }
    }
    void OnApplicationQuit(){
    }

    void OnLevelWasLoaded(int level)
    {
        // Scene 0 never shows an ad, and scene 1 shows one only after a death.
        if(level > 0)
        {
            if(roleIeDead)
            { 
                roleIeDead = false;
                ShowRoleResetAD();
            }
            else
            {
                if(level > 1)
                {
                    Adunion4Unity.Instance.showInterstitial("5");
                }
            }
        }
    }
}
