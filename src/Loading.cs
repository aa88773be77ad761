/*
 * Waits three seconds, then loads the scene whose build index is in MainMenu_Script.levelToLoad,
 * showing an interstitial first when showInter is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    float timer;
    public static bool showInter;
    // Start is called before the first frame update
    void Start()
    {
        Ads_Manager.Instance.HideAdmob_LargeBanner();
        Time.timeScale = 1f;

        timer = 3;
        if (showInter){
            Ads_Manager.Instance.ShowAdmob_Interstitial();
            // Clearing the flag means one interstitial per arming by the menu.
            showInter = false;
        }
        // Invoke looks the method up by name, so renaming LoadGamePlay stops the load.
        Invoke("LoadGamePlay", timer);
    }

    void LoadGamePlay()
    {
        SceneManager.LoadScene(MainMenu_Script.levelToLoad);
    }
}
