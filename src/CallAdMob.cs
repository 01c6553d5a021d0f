/*
 * Shows a banner ad on start; each time baner is raised, Update counts it and loads the "baner"
 * scene on every fourth, unless the HiScore on NewHiScore still awaits a name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CallAdMob : MonoBehaviour {

    public int fullBaner;
    public bool baner;

    //клас интернет соединения
    static NetworkReachability internetReachability;

    void Start () {

        GetComponent<AdMob>().showBanner();
       
    }


    void Update () {

        internetReachability = Application.internetReachability;
        Debug.Log(internetReachability);

        if (baner == true)
        {
            // From 0, raises one to three only count up and the fourth resets to 0; while a name
            // is pending the count stays 3, so the next raise retries.
            if (fullBaner == 3)  //показ рекламы fullScreen раз в 4 сессии
            {
                if (GameObject.Find("NewHiScore").GetComponent<HiScore>().saveNameBool == false)
                {                    
                    fullBaner = 0;
                    SceneManager.LoadScene("baner");
                }
            }
            else { fullBaner = fullBaner + 1; }
            

            // Cleared every time, so each raise is handled once.
            baner = false;
        }

    } // Update
}
