/*
 * Runs a two-step vehicle pick screen. The player first cycles through four vehicles and can buy
 * or upgrade them with a money balance kept in PlayerPrefs, then cycles through four opponent
 * vehicles before the race scene loads. playerInt and opponentInt are 1-based indices that wrap
 * between 1 and 4. Each next or previous handler changes one of them and then calls
 * PlayerSelection or OpponentSelection to redraw. Ownership flags, power levels and upgrade prices
 * all live in PlayerPrefs, so purchases persist across scenes, and vehicle_Next_Function and
 * PlayFunction store the chosen indices there as well.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Vehicle_Selection : MonoBehaviour {

    public GameObject PlayerUI;
    public GameObject OpponentUI;
    public GameObject Level_Details_Panel;
    public GameObject noMoneyUI;
    public GameObject purchaseat_PlayerSelection;
    /// <summary>
    /// Indexed by playerInt - 1. PlayerSelection activates one of the first four entries and
    /// deactivates the other three, so the array needs at least four elements; Opponent_Vehicle
    /// works the same way with opponentInt.
    /// </summary>
    public GameObject[] Player_Vehicle;
    public GameObject[] Opponent_Vehicle;
    /// <summary>
    /// 1-based index of the shown player vehicle, kept between 1 and 4 by the next and previous
    /// handlers.
    /// </summary>
    public int playerInt;
    public int opponentInt;
    public Button Player_Next_Button;
    public Button Buy_button;
    public Button Final_Play_Button;
    public GameObject playerVehiclesMainObject;
    public GameObject opponentVehiclesMainObject;
    /// <summary>
    /// Seconds the not-enough-money panel stays visible before HideNotEnoughMoneyPanel hides it;
    /// Start sets it to 2.
    /// </summary>
    float noMoneyTime;
    public Text Horse_Power;
    public Text Money;
    public Text car_price;
    /// <summary>
    /// Shows the price of the next power upgrade for the shown vehicle.
    /// </summary>
    public Text ug;






    // Use this for initialization
    void Start () {
        AudioListener.pause = false;
        // Both pickers start on the first vehicle, which needs no purchase, and the opponent
        // models stay hidden until vehicle_Next_Function shows them.
        playerInt = 1;
        opponentInt = 1;
        opponentVehiclesMainObject.SetActive(false);
        noMoneyTime = 2;
        // Both redraws run here so that each array starts with exactly one model shown.
        PlayerSelection();
        OpponentSelection();
        Ads_Manager.Instance.HideAdmobBanner();
    } 

    /// <summary>
    /// Redraws the player panel for playerInt: the balance, horsepower and upgrade price, which
    /// model is active, and whether Next or Buy is offered. A value outside 1 to 4 matches no case,
    /// so only the balance text changes.
    /// </summary>
    void PlayerSelection()
    {






        // PlayerPrefs.GetInt returns 0 for a key that was never set, so a new save shows a balance
        // of 0 and every vehicle but the first as not owned.
        Money.text = PlayerPrefs.GetInt("money").ToString("F0");
        switch (playerInt)
        {
        case 1:
                // Shown power is the stored upgrade total plus a base of 1350. For example, after
                // three upgrades of 10 the stored value is 30 and the text reads 1380.
                Horse_Power.text = (PlayerPrefs.GetInt("tractor_power") + 1350).ToString("F0");
                // A text of 1350 means no upgrade has been bought yet, so the upgrade price is
                // reset to its starting value of 70; each upgrade then raises it by 10.
                if (Horse_Power.text == "1350")
                {
                    PlayerPrefs.SetInt("tcost", 70);
                }
                ug.text =PlayerPrefs.GetInt("tcost").ToString("F0") + " $";
                Player_Vehicle[0].SetActive (true);
				Player_Vehicle [1].SetActive (false);
				Player_Vehicle [2].SetActive (false);
				Player_Vehicle [3].SetActive (false);
				// The first vehicle needs no purchase, so Next is always enabled and Buy hidden.
				Player_Next_Button.interactable = true;
				Buy_button.gameObject.SetActive (false);


			    break;
		case 2:
                Horse_Power.text = (PlayerPrefs.GetInt("ford_power") + 1350).ToString("F0");
                if (Horse_Power.text == "1350")
                {
                    PlayerPrefs.SetInt("fcost", 70);
                }
                car_price.text = "250 $";
                ug.text = PlayerPrefs.GetInt("fcost").ToString("F0") + " $";
                Player_Vehicle[1].SetActive (true);
				Player_Vehicle [0].SetActive (false);
				Player_Vehicle [2].SetActive (false);
				Player_Vehicle [3].SetActive (false);
                // A stored flag of 1 means the vehicle is owned. Until then Next is disabled and
                // Buy is shown instead, which lets BuyFunction act on the current playerInt.
                if (PlayerPrefs.GetInt("ford") == 1)
                {
                    Player_Next_Button.interactable = true;
                    Buy_button.gameObject.SetActive(false);
                }
                else
                {
                    Player_Next_Button.interactable = false;
                    Buy_button.gameObject.SetActive(true);
                }


                break;
		case 3:
                Horse_Power.text = (PlayerPrefs.GetInt("prado_power") + 1350).ToString("F0");
                if (Horse_Power.text == "1350")
                {
                    PlayerPrefs.SetInt("pcost", 70);
                }
                car_price.text = "500 $";
                ug.text = PlayerPrefs.GetInt("pcost").ToString("F0") + " $";
                Player_Vehicle[2].SetActive (true);
				Player_Vehicle [1].SetActive (false);
				Player_Vehicle [0].SetActive (false);
				Player_Vehicle [3].SetActive (false);
                if (PlayerPrefs.GetInt("prado") == 1)
                {
                    Player_Next_Button.interactable = true;
                    Buy_button.gameObject.SetActive(false);
                }
                else
                {
                    Player_Next_Button.interactable = false;
                    Buy_button.gameObject.SetActive(true);
                }


                break;
		case 4:
                Horse_Power.text = (PlayerPrefs.GetInt("monster_power") + 1350).ToString("F0");
                if (Horse_Power.text == "1350")
                {
                    PlayerPrefs.SetInt("mcost", 70);
                }
                ug.text = PlayerPrefs.GetInt("mcost").ToString("F0") + " $";
                car_price.text = "1000 $";
                Player_Vehicle[3].SetActive (true);
				Player_Vehicle [0].SetActive (false);
				Player_Vehicle [2].SetActive (false);
				Player_Vehicle [1].SetActive (false);
                if (PlayerPrefs.GetInt("monster") == 1)
                {
                    Player_Next_Button.interactable = true;
                    Buy_button.gameObject.SetActive(false);
                }
                else
                {
                    Player_Next_Button.interactable = false;
                    Buy_button.gameObject.SetActive(true);

                }

                break;

		} 
	

	}

	/// <summary>
	/// Redraws the opponent panel for opponentInt. An opponent vehicle can be picked only if the
	/// player owns it, using the same PlayerPrefs flags as the player panel.
	/// </summary>
	void OpponentSelection()
    {


		//for opponent 


		switch (opponentInt) 
		{
		case 1:

				Opponent_Vehicle [0].SetActive (true);

				Opponent_Vehicle [1].SetActive (false);
				Opponent_Vehicle [2].SetActive (false);
				Opponent_Vehicle [3].SetActive (false);
				// The first opponent needs no purchase, so Play is enabled and the purchase prompt
				// is hidden.
				Final_Play_Button.interactable = true;
			purchaseat_PlayerSelection.SetActive (false);
			    break;
		case 2:

				Opponent_Vehicle [1].SetActive (true);

				Opponent_Vehicle [0].SetActive (false);
				Opponent_Vehicle [2].SetActive (false);
				Opponent_Vehicle [3].SetActive (false);
				// An unowned vehicle disables Play and shows purchaseat_PlayerSelection in its
				// place.
				if (PlayerPrefs.GetInt ("ford") == 1) {
					Final_Play_Button.interactable = true;
				purchaseat_PlayerSelection.SetActive (false);
			}
			else
			{
					Final_Play_Button.interactable = false;
					purchaseat_PlayerSelection.SetActive (true);
			}

			    break;
		case 3:

                
                Opponent_Vehicle[2].SetActive (true);
				Opponent_Vehicle [1].SetActive (false);
				Opponent_Vehicle [0].SetActive (false);
				Opponent_Vehicle [3].SetActive (false);
				if (PlayerPrefs.GetInt ("prado") == 1) {
					Final_Play_Button.interactable = true;
				purchaseat_PlayerSelection.SetActive (false);
			}
			else
			{
					Final_Play_Button.interactable = false;
					purchaseat_PlayerSelection.SetActive (true);
			}

			    break;
		case 4:

				Opponent_Vehicle [3].SetActive (true);
				Opponent_Vehicle [0].SetActive (false);
				Opponent_Vehicle [2].SetActive (false);
				Opponent_Vehicle [1].SetActive (false);
				if (PlayerPrefs.GetInt ("monster") == 1) {
					Final_Play_Button.interactable = true;
				purchaseat_PlayerSelection.SetActive (false);
			}
			else 
			{
					Final_Play_Button.interactable = false;
					purchaseat_PlayerSelection.SetActive (true);
			}

				break;


		}


   
	}




    /// <summary>
    /// Steps to the next player vehicle, wrapping from 4 back to 1, then redraws.
    /// </summary>
    public void Player_next_Function()
    {


        if (playerInt == 4)
        {
            playerInt = 1;
        }
        else
        {
            playerInt = playerInt + 1;
        }



        PlayerSelection();

    }

	/// <summary>
	/// Steps to the previous player vehicle, wrapping from 1 to 4, then redraws.
	/// </summary>
	public void Player_previous_Function()
	{

       
        if (playerInt == 1) {
			playerInt = 4;
		}
		else
		{
			playerInt = playerInt - 1;
		}

        PlayerSelection();
    }



	/// <summary>
	/// Opponent counterpart of Player_next_Function, with the same wrap from 4 to 1.
	/// </summary>
	public void Opponet_next_Function()
	{


        if (opponentInt == 4)
        {
            opponentInt = 1;
        }
        else
        {
            opponentInt = opponentInt + 1;
        }


        OpponentSelection();

    }

	/// <summary>
	/// Opponent counterpart of Player_previous_Function, with the same wrap from 1 to 4.
	/// </summary>
	public void Opponet_previous_Function()
	{

        if (opponentInt == 1)
        {
            opponentInt = 4;
        }
        else
        {
            opponentInt = opponentInt - 1;
        }

        OpponentSelection();
    }



/// <summary>
/// Confirms the shown player vehicle. If it is the first vehicle or an owned one, its index is
/// stored under player_vehicle and the view switches from the player models and UI to the opponent
/// ones; choosing an unowned vehicle does nothing.
/// </summary>
public void vehicle_Next_Function() {


		// These are separate if statements, but only one can match because playerInt does not
		// change inside them.
		if (playerInt == 1) 
		{
			PlayerPrefs.SetInt ("player_vehicle", 1);
			playerVehiclesMainObject.SetActive (false);
			opponentVehiclesMainObject.SetActive (true);
			PlayerUI.SetActive (false);
			OpponentUI.SetActive (true);

		}
		if (playerInt == 2) {
			if (PlayerPrefs.GetInt ("ford") == 1) {

				PlayerPrefs.SetInt ("player_vehicle", 2);
				playerVehiclesMainObject.SetActive (false);
				opponentVehiclesMainObject.SetActive (true);
				PlayerUI.SetActive (false);
				OpponentUI.SetActive (true);
			}
		}
		if (playerInt == 3) {
			if (PlayerPrefs.GetInt ("prado") == 1) {

				PlayerPrefs.SetInt ("player_vehicle", 3);
				playerVehiclesMainObject.SetActive (false);
				opponentVehiclesMainObject.SetActive (true);
				PlayerUI.SetActive (false);
				OpponentUI.SetActive (true);
			}
		}
		if (playerInt == 4) 
		{
			if (PlayerPrefs.GetInt ("monster") == 1) {

				PlayerPrefs.SetInt ("player_vehicle", 4);
				playerVehiclesMainObject.SetActive (false);
				opponentVehiclesMainObject.SetActive (true);
				PlayerUI.SetActive (false);
				OpponentUI.SetActive (true);
			}
		}






	}





	/// <summary>
	/// Starts the race. If the shown opponent is the first vehicle or an owned one, its index is
	/// stored under opponent_vehicle and build scene 3 is loaded; otherwise nothing happens.
	/// </summary>
	public void PlayFunction()
	{


		if (opponentInt == 1) 
		{

			PlayerPrefs.SetInt ("opponent_vehicle", 1);
			// The index is saved before LoadScene, so it is already set when scene 3 starts.
			SceneManager.LoadScene (3);
		}
		if (opponentInt == 2) {
			if (PlayerPrefs.GetInt ("ford") == 1) {


				PlayerPrefs.SetInt ("opponent_vehicle", 2);

				SceneManager.LoadScene (3);
			}
		}
		if (opponentInt == 3) {
			if (PlayerPrefs.GetInt ("prado") == 1) {


				PlayerPrefs.SetInt ("opponent_vehicle", 3);


				SceneManager.LoadScene (3);
			}
		}
		if (opponentInt == 4) 
		{
			if (PlayerPrefs.GetInt ("monster") == 1) {


				PlayerPrefs.SetInt ("opponent_vehicle", 4);

				SceneManager.LoadScene (3);
			}
		}






	}







    /// <summary>
    /// Target of the Invoke calls in BuyFunction; it runs noMoneyTime seconds after the panel is
    /// shown.
    /// </summary>
    void HideNotEnoughMoneyPanel()
    {
        noMoneyUI.SetActive(false);
    }

    /// <summary>
    /// Buys the shown vehicle if the balance covers its price of 250, 500 or 1000 for indices 2, 3
    /// and 4. A purchase sets the vehicle's ownership flag to 1 and subtracts the price. Index 1
    /// has no case here because it needs no purchase.
    /// </summary>
    public void BuyFunction()
    {


       
            if (playerInt == 2)
            {
                // For example, with 300 money, buying index 2 leaves 50. With 200 money, the
                // not-enough-money panel shows for noMoneyTime seconds instead.
                if (PlayerPrefs.GetInt("money") >= 250)
                {

                    PlayerPrefs.SetInt("ford", 1);

                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 250);

                }
                else
                {
                    noMoneyUI.SetActive(true);
                    Invoke("HideNotEnoughMoneyPanel", noMoneyTime);
                }
            }
            if (playerInt == 3)
            {
                if (PlayerPrefs.GetInt("money") >= 500)
                {

                    PlayerPrefs.SetInt("prado", 1);

                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 500);

                }
                else
                {
                    noMoneyUI.SetActive(true);
                    Invoke("HideNotEnoughMoneyPanel", noMoneyTime);
                }
            }
            if (playerInt == 4)
            {
                if (PlayerPrefs.GetInt("money") >= 1000)
                {

                    PlayerPrefs.SetInt("monster", 1);

                    PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - 1000);

                }
                else
                {
                    noMoneyUI.SetActive(true);
                    Invoke("HideNotEnoughMoneyPanel", noMoneyTime);
                }
            }
        
}

    /// <summary>
    /// Buys a +10 power upgrade for the shown vehicle. This happens only when its shown horsepower
    /// is not yet 2500 and the balance covers the current price stored in tcost, fcost, pcost or
    /// mcost. The price then rises by 10 and the panel is redrawn.
    /// </summary>
    public void UpgradeFunction()
    {
       
            // The cap reads the displayed text, so power stops at a stored value of 1150 (1350 +
            // 1150 = 2500), which takes 115 upgrades of 10. For example, the first upgrade costs
            // 70 and the next one 80.
            if (playerInt == 1 && Horse_Power.text != "2500" && PlayerPrefs.GetInt("money") >= PlayerPrefs.GetInt("tcost"))
            {

                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - PlayerPrefs.GetInt("tcost"));
                PlayerPrefs.SetInt("tractor_power", PlayerPrefs.GetInt("tractor_power") + 10);
                PlayerPrefs.SetInt("tcost", PlayerPrefs.GetInt("tcost") + 10);
                // Redrawing refreshes the balance, the upgrade price and the Horse_Power text that
                // the cap test reads on the next call.
                PlayerSelection();
            }
            if (playerInt == 2 && Horse_Power.text != "2500" && PlayerPrefs.GetInt("money") >= PlayerPrefs.GetInt("fcost"))
            {


                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - PlayerPrefs.GetInt("fcost"));
                PlayerPrefs.SetInt("ford_power", PlayerPrefs.GetInt("ford_power") + 10);
                PlayerPrefs.SetInt("fcost", PlayerPrefs.GetInt("fcost") + 10);
                PlayerSelection();
            }
            if (playerInt == 3 && Horse_Power.text != "2500" && PlayerPrefs.GetInt("money") >= PlayerPrefs.GetInt("pcost"))
            {


                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - PlayerPrefs.GetInt("pcost"));
                PlayerPrefs.SetInt("prado_power", PlayerPrefs.GetInt("prado_power") + 10);
                PlayerPrefs.SetInt("pcost", PlayerPrefs.GetInt("pcost") + 10);
                PlayerSelection();
            }
            if (playerInt == 4 && PlayerPrefs.GetInt("tractor_power") < 2500 && Horse_Power.text != "2500" && PlayerPrefs.GetInt("money") >= PlayerPrefs.GetInt("mcost"))
            {


                PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - PlayerPrefs.GetInt("mcost"));
                PlayerPrefs.SetInt("monster_power", PlayerPrefs.GetInt("monster_power") + 10);
                PlayerPrefs.SetInt("mcost", PlayerPrefs.GetInt("mcost") + 10);
                PlayerSelection();
            }
           
}


	/// <summary>
	/// Returns to build scene 0.
	/// </summary>
	public void BackToMainFunction()
	{
		SceneManager.LoadScene (0);
	}


	/// <summary>
	/// Reverses the view switch made by vehicle_Next_Function; the stored player_vehicle value is
	/// left as it is.
	/// </summary>
	public void BackToPlayerSeection()
	{

		playerVehiclesMainObject.SetActive (true);
		opponentVehiclesMainObject.SetActive (false);
		OpponentUI.SetActive (false);
		PlayerUI.SetActive (true);
	}


	void UpgradeSequence()
	{
	}


}
