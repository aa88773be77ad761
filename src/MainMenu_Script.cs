/*
 * Drives the main menu: it switches between the main, mode, levels, settings and quit panels,
 * swaps banner ads to match, applies saved volume and quality, hides lock icons on unlocked levels
 * and starts levels. Starting a level writes the player and opponent vehicle numbers to
 * PlayerPrefs and sets the static levelToLoad and levelNo before loading scene index 3. Loading
 * later reads levelToLoad, and Initilization_Script reads player_vehicle. Sub-panels use the large
 * banner, and every return to the main panel goes through BackToMenu to bring the small one back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class MainMenu_Script : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject ModePanel;
    public GameObject LevelsPanel;
    public GameObject SettingsPanel;
    public GameObject QuitPanel;

    /// <summary>
    /// Static, so it survives the scene load; Loading.LoadGamePlay reads it as a build index, and
    /// every setter here writes 2.
    /// </summary>
    public static int levelToLoad;
    /// <summary>
    /// 1 to 16 for the numbered levels and 0 for the custom and shop entries.
    /// </summary>
    public static int levelNo;

    /// <summary>
    /// Lock icons for levels 2 to 16; level 1 has none. LockFunction hides each lock whose levelN
    /// key is 1, and nothing here shows them again.
    /// </summary>
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject lock9;
    public GameObject lock10;
    public GameObject lock11;
    public GameObject lock12;
    public GameObject lock13;
    public GameObject lock14;
    public GameObject lock15;
    public GameObject lock16;

    public Slider volume;
    /// <summary>
    /// Tick markers for the low, medium and high quality buttons, in that order; ChangeQualityTick
    /// keeps exactly one visible for levels 0, 2 and 5.
    /// </summary>
    public GameObject[] ticks;
    float vol;
    /// <summary>
    /// Static, so it keeps its value across scene loads until Start reads and clears it.
    /// </summary>
    public static bool isNotInitialStart;
     // Start is called before the first frame update
    void Start()
    {

        Time.timeScale = 1;
       AudioListener.pause = false;

      // When General.Next is set, the menu opens straight on the levels panel with the large
      // banner, and MainPanel is not activated here.
      if(General.Next)
      {
          LevelsPanel.SetActive(true);
          
            HideLargeBanner();
            ShowLargeBanner();

      }
        else
        {
            MainPanel.SetActive(true);
            LevelsPanel.SetActive(false);

            // When the flag is set, the banners switch at once and the flag is cleared; otherwise
            // the small banner appears after a one second delay.
            if(isNotInitialStart)
            {
                BackToMenu();
                isNotInitialStart = false;
            }
            else
            {
                // Invoke finds the method by name, so renaming ShowSmallBanner silently drops this
                // delayed call.
                Invoke("ShowSmallBanner", 1);
            }
            
            
        }

           
            // Runs on every path, so the lock icons reflect the saved unlocks however the menu was
            // entered.
            LockFunction();
       


        AudioListener.pause = false;
        // On first run a volume of 1 is stored, so later starts take the HasKey branch; either way
        // the slider and AudioListener.volume end up equal.
        if (PlayerPrefs.HasKey("volume"))
        {
            VolumeSliderValue(PlayerPrefs.GetFloat("volume"));
        }
        else
        {
            PlayerPrefs.SetFloat("volume", 1);
            VolumeSliderValue(1);
        }

        // A stored quality is applied to the engine and to its tick; on first run 0 is stored and
        // its tick shown.
        if (PlayerPrefs.HasKey("quality"))
        {
            QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("quality"));
            ChangeQualityTick(PlayerPrefs.GetInt("quality"));
        }
        else
        {
            PlayerPrefs.SetInt("quality", 0);
            ChangeQualityTick(0);
        }

        // Armed on every menu start and cleared by Loading once it shows the interstitial, which
        // gives one interstitial per trip from the menu.
        Loading.showInter = true;
    }

    public void MainStartFunction()
    {
        ModePanel.SetActive(true);
        MainPanel.SetActive(false);
        HideSmallBanner();
        // The main panel's small banner is swapped for the large one used on the sub-panels.
        ShowLargeBanner();
    }

    public void LevelsFunction()
    {
        LevelsPanel.SetActive(true);
        ModePanel.SetActive(false);
        HideLargeBanner();
        ShowLargeBanner();
    }

    /// <summary>
    /// Unlike the numbered levels, this loads scene index 1 directly with levelNo 0 and writes no
    /// vehicle keys, so they keep their last saved values.
    /// </summary>
    public void CustomLevelFunction()
    {
      levelToLoad = 2;
      levelNo = 0;
      SceneManager.LoadScene(1);
    }

    public void ModeBackFunction()
    {
        MainPanel.SetActive(true);
        ModePanel.SetActive(false);
        BackToMenu();
    }

    public void LevelsBackFunction()
    {
        ModePanel.SetActive(true);
        LevelsPanel.SetActive(false);
        HideLargeBanner();
        ShowLargeBanner();
    }

    public void SettingsFunction()
    {
        SettingsPanel.SetActive(true);
        MainPanel.SetActive(false);
        HideSmallBanner();
        ShowLargeBanner();
    }

    public void SettingsBackFunction()
    {
        MainPanel.SetActive(true);
        SettingsPanel.SetActive(false);
        // Volume is persisted only here; VolumeChange applies slider moves live without saving
        // them.
        PlayerPrefs.SetFloat("volume", volume.value);
        // Saves the engine's current level, so it matches the tick once Start or one of the three
        // buttons has set it.
        PlayerPrefs.SetInt("quality", QualitySettings.GetQualityLevel());

        BackToMenu();
    }
    /// <summary>
    /// Level 1 has no unlock check. Each level N sets player_vehicle to (N - 1) / 4 + 1 and
    /// opponent_vehicle to (N - 1) % 4 + 1; for level 7 that gives 6 / 4 + 1 = 2 and 6 % 4 + 1 = 3,
    /// which matches Level07Function.
    /// </summary>
    public void Level01Function()
    {
        levelNo = 1;
        PlayerPrefs.SetInt("player_vehicle", 1);
        PlayerPrefs.SetInt("opponent_vehicle", 1);
        levelToLoad = 2;
        // The vehicle keys and statics are written before the load, so the scenes that follow can
        // read them.
        SceneManager.LoadScene(3);
    }
    
    public void Level02Function()
    {
        // If the level2 key is not 1, the tap does nothing. Each of levels 2 to 16 has the same
        // guard, with its own key.
        if (PlayerPrefs.GetInt("level2") == 1)
        {
            levelNo = 2;
            PlayerPrefs.SetInt("player_vehicle", 1);
            PlayerPrefs.SetInt("opponent_vehicle", 2);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }

      public void Level03Function()
    {
        if (PlayerPrefs.GetInt("level3") == 1)
        {
            levelNo = 3;
            PlayerPrefs.SetInt("player_vehicle", 1);
            PlayerPrefs.SetInt("opponent_vehicle", 3);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
      public void Level04Function()
    {
        if (PlayerPrefs.GetInt("level4") == 1)
        {
            levelNo = 4;
            PlayerPrefs.SetInt("player_vehicle", 1);
            PlayerPrefs.SetInt("opponent_vehicle", 4);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level05Function()
    {
        if (PlayerPrefs.GetInt("level5") == 1)
        {
            levelNo = 5;
            PlayerPrefs.SetInt("player_vehicle", 2);
            PlayerPrefs.SetInt("opponent_vehicle", 1);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level06Function()
    {
        if (PlayerPrefs.GetInt("level6") == 1)
        {
            levelNo = 6;
            PlayerPrefs.SetInt("player_vehicle", 2);
            PlayerPrefs.SetInt("opponent_vehicle", 2);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level07Function()
    {
        if (PlayerPrefs.GetInt("level7") == 1)
        {
            levelNo = 7;
            PlayerPrefs.SetInt("player_vehicle", 2);
            PlayerPrefs.SetInt("opponent_vehicle", 3);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level08Function()
    {
        if (PlayerPrefs.GetInt("level8") == 1)
        {
            levelNo = 8;
            PlayerPrefs.SetInt("player_vehicle", 2);
            PlayerPrefs.SetInt("opponent_vehicle", 4);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level09Function()
    {
        if (PlayerPrefs.GetInt("level9") == 1)
        {
            levelNo = 9;
            PlayerPrefs.SetInt("player_vehicle", 3);
            PlayerPrefs.SetInt("opponent_vehicle", 1);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level10Function()
    {
        if (PlayerPrefs.GetInt("level10") == 1)
        {
            levelNo = 10;
            PlayerPrefs.SetInt("player_vehicle", 3);
            PlayerPrefs.SetInt("opponent_vehicle", 2);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level11Function()
    {
        if (PlayerPrefs.GetInt("level11") == 1)
        {
            levelNo = 11;
            PlayerPrefs.SetInt("player_vehicle", 3);
            PlayerPrefs.SetInt("opponent_vehicle", 3);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level12Function()
    {
        if (PlayerPrefs.GetInt("level12") == 1)
        {
            levelNo = 12;
            PlayerPrefs.SetInt("player_vehicle", 3);
            PlayerPrefs.SetInt("opponent_vehicle", 4);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level13Function()
    {
        if (PlayerPrefs.GetInt("level13") == 1)
        {
            levelNo = 13;
            PlayerPrefs.SetInt("player_vehicle", 4);
            PlayerPrefs.SetInt("opponent_vehicle", 1);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level14Function()
    {
        if (PlayerPrefs.GetInt("level14") == 1)
        {
            levelNo = 14;
            PlayerPrefs.SetInt("player_vehicle", 4);
            PlayerPrefs.SetInt("opponent_vehicle", 2);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      public void Level15Function()
    {
        if (PlayerPrefs.GetInt("level15") == 1)
        {
            levelNo = 15;
            PlayerPrefs.SetInt("player_vehicle", 4);
            PlayerPrefs.SetInt("opponent_vehicle", 3);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
    
    
      /// <summary>
      /// The last pairing: player vehicle 4 against opponent 4.
      /// </summary>
      public void Level16Function()
    {
        if (PlayerPrefs.GetInt("level16") == 1)
        {
            levelNo = 16;
            PlayerPrefs.SetInt("player_vehicle", 4);
            PlayerPrefs.SetInt("opponent_vehicle", 4);
            levelToLoad = 2;
            SceneManager.LoadScene(3);
        }
    }
  /// <summary>
  /// Application.Quit has no effect when running in the editor.
  /// </summary>
  public void  QuitYesfunction()
  {
      Application.Quit();
  }
     /// <summary>
     /// Reverses QuitFunction's panel change and restores the main panel's banners.
     /// </summary>
     public void  QuitNoFunction()
  {
      QuitPanel.SetActive(false);
      MainPanel.SetActive(true);
      BackToMenu();
  }


    /// <summary>
    /// Only hides locks. A level whose key is anything but 1, including a missing key read as 0,
    /// keeps its lock in the state the scene set.
    /// </summary>
    public void LockFunction()
    {
     
        if (PlayerPrefs.GetInt("level2") == 1)
        {
            lock2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level3") == 1)
        {
            lock3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level4") == 1)
        {
            lock4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level5") == 1)
        {
            lock5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level6") == 1)
        {
            lock6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level7") == 1)
        {
            lock7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level8") == 1)
        {
            lock8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level9") == 1)
        {
            lock9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level10") == 1)
        {
            lock10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level11") == 1)
        {
            lock11.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level12") == 1)
        {
            lock12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level13") == 1)
        {
            lock13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level14") == 1)
        {
            lock14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level15") == 1)
        {
            lock15.SetActive(false);
        }
        if (PlayerPrefs.GetInt("level16") == 1)
        {
            lock16.SetActive(false);
        }
    }
    
    
    /// <summary>
    /// Each of these three link buttons opens a fixed web address with Application.OpenURL and
    /// changes no menu state.
    /// </summary>
    public void MoreByUsefunction()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }

    public void RateUsFunction()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tractorpull");
    }

    public void PrivacyPolicyFunction()
    {
        Application.OpenURL("https://privacy.example/privacy-policy/");
    }

  /// <summary>
  /// Opens the quit confirmation, hides the small banner, asks Ads_Manager for a Unity ad and then
  /// shows the large banner.
  /// </summary>
  public void  QuitFunction()
  {
      QuitPanel.SetActive(true);
      MainPanel.SetActive(false);
      HideSmallBanner();
      Ads_Manager.Instance.ShowUnityAd();
      ShowLargeBanner();
  }

    /// <summary>
    /// Uses the same scene and static values as CustomLevelFunction: scene index 1, levelToLoad 2
    /// and levelNo 0.
    /// </summary>
    public void Shopbutton()
    {
      levelToLoad = 2;
      levelNo = 0;
      SceneManager.LoadScene(1);
    }

    /// <summary>
    /// The three quality buttons use levels 0, 2 and 5, the only values ChangeQualityTick
    /// recognises; the choice is saved only when SettingsBackFunction runs.
    /// </summary>
    public void LowQualityButton() {
        
        QualitySettings.SetQualityLevel(0);
        ChangeQualityTick(0);
    }

    public void MediumQualityButton()
    {
        
        QualitySettings.SetQualityLevel(2);
        ChangeQualityTick(2);
    }

    public void HighQualityButton()
    {
        
        QualitySettings.SetQualityLevel(5);
        ChangeQualityTick(5);
    }

    /// <summary>
    /// A level other than 0, 2 or 5, such as a stored 1, matches no branch and leaves the ticks as
    /// they were; print logs the level on each call.
    /// </summary>
    void ChangeQualityTick(int level) {
        print(level);
        if (level == 0)
        {
            ticks[0].SetActive(true);
            ticks[1].SetActive(false);
            ticks[2].SetActive(false);
        }
        if (level == 2)
        {
            ticks[0].SetActive(false);
            ticks[1].SetActive(true);
            ticks[2].SetActive(false);
        }
        if (level == 5)
        {
            ticks[0].SetActive(false);
            ticks[1].SetActive(false);
            ticks[2].SetActive(true);
        }
    }

    /// <summary>
    /// Writes the slider value straight into the global AudioListener.volume and saves nothing.
    /// </summary>
    public void VolumeChange()
    {
        AudioListener.volume = volume.value;
    }

    /// <summary>
    /// Moves the slider and applies the same value, keeping the slider and the listener volume in
    /// step when a saved value is loaded.
    /// </summary>
    void VolumeSliderValue(float val)
    {
        volume.value = val;
        VolumeChange();
    }

    /// <summary>
    /// Passes the game title and a fixed store address to SocialNetworks.ShareURL.
    /// </summary>
    public void share()
    {
        SocialNetworks.ShareURL("Pull Match: Tractor Games","https://play.google.com/store/apps/details?id=com.example.tractorpull");
    }

    void ShowSmallBanner()
    {
        Ads_Manager.Instance.ShowAdmobBanner();
    }

    void HideSmallBanner()
    {
        Ads_Manager.Instance.HideAdmobBanner();
    }

    void ShowLargeBanner()
    {
        Ads_Manager.Instance.ShowAdmob_LargeBanner();
    }

    void HideLargeBanner()
    {
        Ads_Manager.Instance.HideAdmob_LargeBanner();
    }

    /// <summary>
    /// Sets the main panel's banner state: large banner hidden, small banner shown.
    /// ModeBackFunction, SettingsBackFunction and QuitNoFunction call it, and so does Start when
    /// isNotInitialStart is set.
    /// </summary>
    void BackToMenu()
    {
        HideLargeBanner();
        ShowSmallBanner();
    }
}
