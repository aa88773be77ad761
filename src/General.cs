/*
 * Runs a single pulling match between a player vehicle and an opponent vehicle, and drives its
 * panels, timer, rewards and ad calls. Start first picks the scene layout from the stored vehicle
 * choices (LoadLevel), then changes both rigidbody masses for the current level (PowerSettings),
 * and then waits on the info panel. StartGameFunction starts the countdown and, one second later,
 * holds the opponent's throttle fully open. Each frame, Update moves Center_Point onto the tagged
 * follow point and writes its distance from Min_Point into the progress slider; a value of 90
 * wins, and the 120-second timer running out loses. Win and loss both freeze time and audio, and
 * two flags keep the reward and the ads to one each per scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class General : MonoBehaviour
{

    //PUBLIC VARIABLES=========================================================================

    public static General Instance;

    public GameObject GameplayPanel;
    public GameObject PausePanel;
    public GameObject CompletePanel;
    public GameObject FailPanel;
    public GameObject QuitPanel;
    public GameObject ControlsPanel;
    public GameObject LevelInfoPanel;
    /// <summary>
    /// Sixteen scene layouts, one for each pairing of player vehicle 1–4 with opponent vehicle 1–4,
    /// stored at index (player − 1) × 4 + (opponent − 1). For example, player 3 against opponent 2
    /// gives 2 × 4 + 1 = 9. LoadLevel activates at most one of them.
    /// </summary>
    public GameObject[] Levels_Combo;

    /// <summary>
    /// Replaced in LoadLevel by the rigidbody found under the "player" tag once a layout is active;
    /// PowerSettings then raises its mass by the stored power of the chosen vehicle.
    /// </summary>
    public Rigidbody PlayerVehicle;
    public Rigidbody opponentVehicle;
    /// <summary>
    /// Holds only the most recent random offset added to the opponent's mass in PowerSettings; the
    /// range it is drawn from depends on the level number.
    /// </summary>
    public float randomPower;

    /// <summary>
    /// Both bars are filled once in Start, after PowerSettings has changed the masses, so they and
    /// the two texts below show the adjusted values rather than the prefab values.
    /// </summary>
    public Slider playerPower;
    public Slider opponentPower;

    public Text EnemyPowerText;
    public Text PlayerPowerText;

    public GameObject Min_Point;
    public GameObject Max_Point;
    
    /// <summary>
    /// Written at the end of every Update with the distance between Center_Point and Min_Point. A
    /// value of 90 counts as a win, and 45 is where the percentage label turns green.
    /// </summary>
    public Slider Distance_Filler;
    public float distance;
    public GameObject Center_Point;
    public GameObject Follow_Point;

    private float timer;

    /// <summary>
    /// Set to true in NextFunction just before scene 0 loads; because it is static, the value
    /// outlives this scene.
    /// </summary>
    public static bool Next;

    public GameObject cameraa;
    private float cameratimer;
    /// <summary>
    /// Becomes true in StartGameFunction and gates both the level countdown and the camera
    /// countdown in Update.
    /// </summary>
    private bool start;
    /// <summary>
    /// Set by Opponent_Start; while either this or gogogo is true, Update keeps the opponent's gas
    /// input at full.
    /// </summary>
    private bool opponentGo;

    public Text PercentageDistance;
    /// <summary>
    /// Guards the unlock and the coin reward in CompleteLevel, which Update keeps calling on every
    /// frame after a win.
    /// </summary>
    private bool end;
    private bool ad;
    public GameObject RccCamera;

    public GameObject controlMatchpanel;
    public GameObject hBrakeBtn;

    public GameObject partice_Effect;
    public GameObject Effect1;
    public GameObject effect2;

    /// <summary>
    /// Seconds left in the match, reset to 120 in Start; once it reaches zero or below, Update
    /// calls FailLevel.
    /// </summary>
    public float LevelTimer;
    public Text levelTime;



    


    private float delay;
    /// <summary>
    /// Set by Go one second after StartGameFunction; from then on the opponent drives at full
    /// throttle.
    /// </summary>
    private bool gogogo;

    /// <summary>
    /// Shared by CompleteLevel and FailLevel, so only whichever of them runs first in a scene shows
    /// the video ad and the large banner.
    /// </summary>
    private bool showAd;

    /// <summary>
    /// Set to true in Start and read only by ResumeFunction to choose which banner calls to make.
    /// </summary>
    private bool isMatch;
    // Start is called before the first frame update


    void Start()
    {
        isMatch = true;

        showAd = true;
        // Hides the AdMob banner as the match scene opens; note that Instance is assigned only
        // after this call.
        Ads_Manager.Instance.HideAdmobBanner();

        

        Instance = this;
        // Time.timeScale and AudioListener.pause are engine-wide settings that survive a scene
        // load. CompleteLevel and FailLevel set them to 0 and true, and PauseFunction sets
        // timeScale to 0, so without these resets a reloaded scene would open frozen or silent.
        Time.timeScale = 1;
        AudioListener.pause = false;


        // FindGameObjectWithTag finds only active objects, so the tagged camera must be active
        // when the scene starts; it is switched off right after being found.
        RccCamera = GameObject.FindGameObjectWithTag("rcccam");
        RccCamera.SetActive(false);

        AudioListener.pause = false;
        ad = false;
        

        opponentGo = false;
        Next = false;

        start = false;
        // Counts down in Update only after StartGameFunction has set start to true.
        cameratimer = 25;

        LevelTimer = 120;

        end = false;

        // The order here matters. LoadLevel must activate a layout and fetch both rigidbodies
        // before PowerSettings changes their masses, and both must finish before the sliders below
        // read those masses.
        LoadLevel();

        PowerSettings();

        timer = 2;

        // The match waits on this panel until StartGameFunction is called. Until then start is
        // false, so neither countdown runs and the opponent's throttle is not forced.
        LevelInfoPanel.SetActive(true);

        ControlsPanel.SetActive(false);


        // The masses are copied as they stand after PowerSettings. For example, a base mass of
        // 1000 plus a stored power of 200 sets the player bar to 1200, and "F0" formats the text
        // as the whole number "1200".
        playerPower.value = PlayerVehicle.mass;
        opponentPower.value = opponentVehicle.mass;

        EnemyPowerText.text = opponentPower.value.ToString("F0");
        PlayerPowerText.text = playerPower.value.ToString("F0");

        

        // Both lookups by tag replace any value set in the Inspector; Update copies Follow_Point's
        // position into Center_Point on every frame.
        Follow_Point = GameObject.FindGameObjectWithTag("c");
        cameraa = GameObject.FindGameObjectWithTag("GameCamera");

        // The match controls and the particle effect stay hidden until the match starts;
        // StartGameFunction later shows the control panel and the handbrake button.
        controlMatchpanel.SetActive(false);

        partice_Effect.SetActive(false);

        Effect1.SetActive(true);
        effect2.SetActive(true);



        delay = 3;
        // Keeps the opponent's throttle off until Go runs.
        gogogo = false;


    }

    // Update is called once per frame
    void Update()
    {

        // With Time.timeScale at 0 the deltaTime is 0, so the level timer stops while paused or
        // after a win or loss. It runs only once StartGameFunction has started the match.
        if(start == true)
        {
            LevelTimer -= Time.deltaTime;
        }
        // Rounded to one decimal; for example, 87.349 seconds shows as "87.3".
        levelTime.text = LevelTimer.ToString("F1");
        
        // Freezing time stops deltaTime, so after a loss LevelTimer stays at or below zero and
        // FailLevel is called again on every frame; its showAd flag stops the ads from repeating.
        if(LevelTimer <= 0)
        {
            FailLevel();
        }

        // Once the rope centre has pulled the filler to 90 (100 %) the level is won; the end flag
        // inside CompleteLevel keeps the unlock and the coins to one payment.
        if(Distance_Filler.value >= 90)
        {
            // The filler is written at the end of Update, so this check sees the previous frame's
            // distance and reacts one frame after the mark is reached.
            CompleteLevel();
        }

        // Shows the filler as a percentage of the 90 mark. For example, 45 gives "50.00 %" and
        // 67.5 gives "75.00 %".
        PercentageDistance.text = ((Distance_Filler.value / 90) * 100).ToString("F2") + " %";

        // The label is green from the halfway point (45 of 90, that is 50 %) upward and red below
        // it.
        if(Distance_Filler.value >= 45)
        {
            PercentageDistance.color = Color.green;
        }
        else
        {
            PercentageDistance.color = Color.red;
        }
        

        if(start == true)
        {
            // Counts down from the 25 set in Start, in scaled time, so it stops while time is
            // frozen.
            cameratimer -= Time.deltaTime;
        }
        
        // Full throttle is reapplied every frame through the opponent's RCC_CarControllerV3. This
        // class only ever writes 1 here; the throttle starts one second after StartGameFunction
        // (via Go), or at once if Opponent_Start is called.
        if(opponentGo == true || gogogo == true)
        {
            opponentVehicle.gameObject.GetComponent<RCC_CarControllerV3>().gasInput = 1;
        }
    

        // Snaps Center_Point onto Follow_Point first, so the distance below is measured from where
        // that point is in this frame.
        Center_Point.transform.position = Follow_Point.transform.position;

        
        

        // This is a straight-line distance in world units and ignores direction. For example, a
        // point 30 units from Min_Point gives a filler of 30, which the next frame labels as 33.33
        // %.
        distance = Vector3.Distance(Center_Point.transform.position, Min_Point.transform.position);

        Distance_Filler.value = distance;


    }

    /// <summary>
    /// Update keeps calling this on every frame once the filler is at or past 90, because freezing
    /// time does not stop Update. Only the panel, time and audio settings repeat; the two flags
    /// below limit the reward and the ads to the first call.
    /// </summary>
    public void CompleteLevel()
    {
        AudioListener.pause = true;
        Time.timeScale = 0;

        CompletePanel.SetActive(true);

        

        // Unlocks the next level and adds 100 coins once per scene load; Start resets end to false
        // on each load.
        if (end == false)
        {
            PlayerPrefsFunction();
            Money_Function();
            end = true;
        }
        
        


        // FailLevel also clears showAd, so once one outcome has shown the ads, the other shows
        // none in the same scene.
        if(showAd == true)
        {
            ShowVideoAd();
            
            ShowLargeBanner();
            showAd = false;
        }





    }

    /// <summary>
    /// Update calls this on every frame once LevelTimer reaches zero. No reward is given, and the
    /// shared showAd flag limits the video ad and the large banner to one showing per scene.
    /// </summary>
    public void FailLevel()
    {
        AudioListener.pause = true;
        Time.timeScale = 0;

        FailPanel.SetActive(true);

        if (showAd == true)
        {
            ShowVideoAd();
            
            ShowLargeBanner();
            showAd = false;
        }



    }

    /// <summary>
    /// Freezes time but leaves audio running, and shows the video ad and the large banner on each
    /// call; ResumeFunction undoes the freeze and hides the banner.
    /// </summary>
    public void PauseFunction()
    {
        Time.timeScale = 0;

        PausePanel.SetActive(true);

        ShowVideoAd();
        
        ShowLargeBanner();
    }



    /// <summary>
    /// Both branches hide the banner; the second one also reshows the standard AdMob banner. Only
    /// Start writes isMatch, and it sets it to true, so the first branch is the one taken.
    /// </summary>
    public void ResumeFunction()
    {
        if(isMatch == true)
        {
            HideBanner();

        }
        else
        {
            HideBanner();
            Ads_Manager.Instance.ShowAdmobBanner();
        }
        
 
        


        // Restoring the scale to 1 lets the scaled-time countdowns, physics and any pending Invoke
        // of Go continue.
        Time.timeScale = 1;
        PausePanel.SetActive(false);

        
        
    }

    public void RestartFunction()
    {
        // Reloads the current scene by name. Start then resets timeScale, audio, timers and flags,
        // and recomputes the masses from the newly loaded rigidbodies, so power bonuses do not add
        // up across restarts.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Hides the banner, sets the static Next and MainMenu_Script.isNotInitialStart, then loads
    /// build index 0. These statics are set before the load because this object is destroyed along
    /// with the scene.
    /// </summary>
    public void NextFunction()
    {
        HideBanner();
        Next = true;
        MainMenu_Script.isNotInitialStart = true;
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Sets MainMenu_Script.levelToLoad to 0 and loads build index 3, whereas NextFunction loads
    /// index 0 and also sets Next.
    /// </summary>
    public void MainMenuFunction()
    {
        
        MainMenu_Script.isNotInitialStart = true;
        MainMenu_Script.levelToLoad = 0;
        SceneManager.LoadScene(3);

    }

    /// <summary>
    /// Reads the two stored choices and activates the matching layout at index (player − 1) × 4 +
    /// (opponent − 1). Activation comes before the tag lookups because FindGameObjectWithTag skips
    /// inactive objects. For any other pair of values, such as the 0 that GetInt returns for a
    /// missing key, no layout is activated and both rigidbody fields keep their Inspector values.
    /// </summary>
    void LoadLevel()
    {
        // Player 1 covers layouts 0 to 3, one for each opponent vehicle.
        if(PlayerPrefs.GetInt("player_vehicle") == 1 && PlayerPrefs.GetInt("opponent_vehicle") == 1)
        {
            Levels_Combo[0].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 1 && PlayerPrefs.GetInt("opponent_vehicle") == 2)
        {
            Levels_Combo[1].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 1 && PlayerPrefs.GetInt("opponent_vehicle") == 3)
        {
            Levels_Combo[2].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 1 && PlayerPrefs.GetInt("opponent_vehicle") == 4)
        {
            Levels_Combo[3].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }


        // Player 2 covers layouts 4 to 7; for example, player 2 against opponent 3 gives 1 × 4 + 2
        // = 6.
        if (PlayerPrefs.GetInt("player_vehicle") == 2 && PlayerPrefs.GetInt("opponent_vehicle") == 1)
        {
            Levels_Combo[4].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 2 && PlayerPrefs.GetInt("opponent_vehicle") == 2)
        {
            Levels_Combo[5].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 2 && PlayerPrefs.GetInt("opponent_vehicle") == 3)
        {
            Levels_Combo[6].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 2 && PlayerPrefs.GetInt("opponent_vehicle") == 4)
        {
            Levels_Combo[7].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        // Player 3 covers layouts 8 to 11.
        if (PlayerPrefs.GetInt("player_vehicle") == 3 && PlayerPrefs.GetInt("opponent_vehicle") == 1)
        {
            Levels_Combo[8].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 3 && PlayerPrefs.GetInt("opponent_vehicle") == 2)
        {
            Levels_Combo[9].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 3 && PlayerPrefs.GetInt("opponent_vehicle") == 3)
        {
            Levels_Combo[10].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 3 && PlayerPrefs.GetInt("opponent_vehicle") == 4)
        {
            Levels_Combo[11].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        // Player 4 covers layouts 12 to 15; player 4 against opponent 4 gives 3 × 4 + 3 = 15.
        if (PlayerPrefs.GetInt("player_vehicle") == 4 && PlayerPrefs.GetInt("opponent_vehicle") == 1)
        {
            Levels_Combo[12].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 4 && PlayerPrefs.GetInt("opponent_vehicle") == 2)
        {
            Levels_Combo[13].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 4 && PlayerPrefs.GetInt("opponent_vehicle") == 3)
        {
            Levels_Combo[14].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }

        if (PlayerPrefs.GetInt("player_vehicle") == 4 && PlayerPrefs.GetInt("opponent_vehicle") == 4)
        {
            Levels_Combo[15].SetActive(true);
            PlayerVehicle = GameObject.FindGameObjectWithTag("player").GetComponent<Rigidbody>();
            opponentVehicle = GameObject.FindGameObjectWithTag("vehicle").GetComponent<Rigidbody>();

        }



    }

    /// <summary>
    /// Switches on MainMenu_Script.levelNo from 0 to 16. Each case adds the stored power of the
    /// chosen player vehicle ("tractor_power", "ford_power", "prado_power" or "monster_power" for
    /// vehicles 1 to 4) to the player's mass, and a random whole number to the opponent's mass. A
    /// level number outside 0–16, or a player_vehicle outside 1–4, leaves both masses unchanged.
    /// GetInt returns 0 for a power that was never stored.
    /// </summary>
    private void PowerSettings()
    {
        switch (MainMenu_Script.levelNo)
        {
            case 0:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {
                    
                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Random.Range with int arguments excludes its upper bound, so level 0 gives
                    // the opponent an offset from −50 to +49; a base mass of 1000 ends up between
                    // 950 and 1049.
                    randomPower = UnityEngine.Random.Range(-50, 50);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-50, 50);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-50, 50);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-50, 50);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 1:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Levels 1 to 3 can only lighten the opponent: Range(−20, 0) yields −20 to −1.
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                break;

            case 2:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                break;

            case 3:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 0);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 4:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Level 4 draws from −20 to 4, so the opponent gains at most 4.
                    randomPower = UnityEngine.Random.Range(-20, 5);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 5);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 5);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 5);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 5:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Level 5 draws from −20 to 9.
                    randomPower = UnityEngine.Random.Range(-20, 10);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 10);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 10);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 10);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Levels 6, 7 and 8 share the range −20 to 14.
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                break;
            case 7:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;
            case 8:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 15);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;
            case 9:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Levels 9 and 10 share the range −20 to 19.
                    randomPower = UnityEngine.Random.Range(-20, 20);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 20);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 20);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 20);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 10:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    randomPower = UnityEngine.Random.Range(-20, 20);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 20);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 20);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 20);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 11:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Level 11 draws from −20 to 29.
                    randomPower = UnityEngine.Random.Range(-20, 30);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(-20, 30);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(-20, 30);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(-20, 30);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 12:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // From level 12 on, the lower bound is 0, so the opponent is never lighter
                    // than its base mass; here the offset runs from 0 to 29.
                    randomPower = UnityEngine.Random.Range(0, 30);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(0, 30);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(0, 30);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(0, 30);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 13:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Level 13 draws from 0 to 49.
                    randomPower = UnityEngine.Random.Range(0, 50);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(0, 50);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(0, 50);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(0, 50);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 14:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Level 14 draws from 0 to 59.
                    randomPower = UnityEngine.Random.Range(0, 60);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(0, 60);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(0, 60);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(0, 60);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 15:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Level 15 draws from 0 to 69.
                    randomPower = UnityEngine.Random.Range(0, 70);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(0, 70);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(0, 70);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(0, 70);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;

            case 16:
                if (PlayerPrefs.GetInt("player_vehicle") == 1)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("tractor_power");
                    // Level 16 always makes the opponent heavier, by 50 to 99; for example, a base
                    // of 1000 with a roll of 75 becomes 1075.
                    randomPower = UnityEngine.Random.Range(50, 100);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 2)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("ford_power");
                    randomPower = UnityEngine.Random.Range(50, 100);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 3)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("prado_power");
                    randomPower = UnityEngine.Random.Range(50, 100);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }

                if (PlayerPrefs.GetInt("player_vehicle") == 4)
                {

                    PlayerVehicle.mass = PlayerVehicle.mass + PlayerPrefs.GetInt("monster_power");
                    randomPower = UnityEngine.Random.Range(50, 100);
                    opponentVehicle.mass = opponentVehicle.mass + randomPower;
                }
                break;
        }
    }

    /// <summary>
    /// Starts the match from the info panel: start lets both countdowns run, the gameplay and
    /// control panels appear, and Go is scheduled for one second later. Invoke counts scaled time,
    /// so pausing within that second delays the opponent's start.
    /// </summary>
    public void StartGameFunction()
    {
        start = true;
        LevelInfoPanel.SetActive(false);

        GameplayPanel.SetActive(true);

        controlMatchpanel.SetActive(true);
        hBrakeBtn.SetActive(true);

        Invoke("Go", 1);
        
    }

    /// <summary>
    /// Runs through Invoke from StartGameFunction; from the next Update on, the opponent's gas
    /// input is held at 1.
    /// </summary>
    void Go()
    {
        gogogo = true;
    }

    /// <summary>
    /// Gives the opponent full throttle at once, without StartGameFunction's one-second delay; it
    /// is public and is not called from within this class.
    /// </summary>
    public void Opponent_Start()
    {
        opponentGo = true;
    }

    /// <summary>
    /// Unlocks the next level by writing 1 under "level" followed by levelNo + 1; for example,
    /// finishing levelNo 4 writes "level5". Only levelNo 1 to 15 write a key, so levelNo 0 and 16
    /// write nothing here. Writing a key that already holds 1 leaves it at 1.
    /// </summary>
    public void PlayerPrefsFunction()
    {
        if (MainMenu_Script.levelNo == 1)
        {
            PlayerPrefs.SetInt("level2", 1);
        }
        if (MainMenu_Script.levelNo == 2)
        {
            PlayerPrefs.SetInt("level3", 1);
        }
        if (MainMenu_Script.levelNo == 3)
        {
            PlayerPrefs.SetInt("level4", 1);
        }
        if (MainMenu_Script.levelNo == 4)
        {
            PlayerPrefs.SetInt("level5", 1);
        }
        if (MainMenu_Script.levelNo == 5)
        {
            PlayerPrefs.SetInt("level6", 1);
        }
        if (MainMenu_Script.levelNo == 6)
        {
            PlayerPrefs.SetInt("level7", 1);
        }
        if (MainMenu_Script.levelNo == 7)
        {
            PlayerPrefs.SetInt("level8", 1);
        }
        if (MainMenu_Script.levelNo == 8)
        {
            PlayerPrefs.SetInt("level9", 1);
        }
        if (MainMenu_Script.levelNo == 9)
        {
            PlayerPrefs.SetInt("level10", 1);
        }
        if (MainMenu_Script.levelNo == 10)
        {
            PlayerPrefs.SetInt("level11", 1);
        }
        if (MainMenu_Script.levelNo == 11)
        {
            PlayerPrefs.SetInt("level12", 1);
        }
        if (MainMenu_Script.levelNo == 12)
        {
            PlayerPrefs.SetInt("level13", 1);
        }
        if (MainMenu_Script.levelNo == 13)
        {
            PlayerPrefs.SetInt("level14", 1);
        }
        if (MainMenu_Script.levelNo == 14)
        {
            PlayerPrefs.SetInt("level15", 1);
        }
        if (MainMenu_Script.levelNo == 15)
        {
            PlayerPrefs.SetInt("level16", 1);
        }
    }

    /// <summary>
    /// Adds 100 to the stored "money". GetInt returns 0 for a missing key, so the first win stores
    /// 100, and a balance of 250 becomes 350.
    /// </summary>
    public void Money_Function()
    {
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 100);
    }

    /// <summary>
    /// Application.Quit closes a built player and is ignored when running inside the editor.
    /// </summary>
    public void QuitYesFunction()
    {
        Application.Quit();
    }

    /// <summary>
    /// Returns from the quit prompt to the pause panel; timeScale is left as it is, so only
    /// ResumeFunction brings time back.
    /// </summary>
    public void QuitNoFunction()
    {
        QuitPanel.SetActive(false);
        PausePanel.SetActive(true);
    }

    /// <summary>
    /// Forwards to Ads_Manager.Instance; called by ResumeFunction and NextFunction.
    /// </summary>
    void HideBanner()
    {
        Ads_Manager.Instance.HideAdmobBanner();
    }

    /// <summary>
    /// Forwards to Ads_Manager.Instance.ShowAdmob_LargeBanner; called by CompleteLevel, FailLevel
    /// and PauseFunction.
    /// </summary>
    void ShowLargeBanner()
    {
        Ads_Manager.Instance.ShowAdmob_LargeBanner();
        
        
    }

    /// <summary>
    /// Forwards to Ads_Manager.Instance.ShowUnity_Else_Admob; called by CompleteLevel and FailLevel
    /// behind the showAd flag, and by PauseFunction on every pause.
    /// </summary>
    void ShowVideoAd()
    {
        Ads_Manager.Instance.ShowUnity_Else_Admob();
        
        
    }
}
