/*
 * Checks the vehicle selection screen, which every test reaches through the custom-level button in
 * the constructor. It covers browsing player vehicles with wrap-around, buying, upgrading, and
 * choosing a player and then an opponent before play. The four vehicles are tractor, ford, prado
 * and monster, and their ownership, power and upgrade cost are read from saved preferences.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class VehicleSelectionTests : Game
{
    public VehicleSelectionTests()
    {
        Run("click CustomLevelFunction");
    }

    /// <summary>
    /// Reads whether the named object's Button currently accepts clicks.
    /// </summary>
    static bool Interactable(string name)
    {
        return Obj(name).GetComponent<Button>().interactable;
    }

    [Fact]
    public void BrowsingWrapsAndShowsPriceAndPower()
    {
        Assert.True(Shown("Player_Vehicle[0]"));
        Assert.False(Shown("OpponentUI"));
        Assert.False(Shown("Buy_button"));
        // Going back from the first vehicle wraps to the fourth, priced at 1000 $.
        Run("click Player_previous_Function");
        Assert.True(Shown("Player_Vehicle[3]"));
        Assert.False(Shown("Player_Vehicle[0]"));
        Assert.Equal("1000 $", Text("car_price").text);
        // Two steps forward wrap to the ford: 250 $, 1350 power, a 70 $ upgrade and 0 money. It is
        // not owned, so Next is disabled and Buy is shown.
        Run("click Player_next_Function", "click Player_next_Function");
        Assert.True(Shown("Player_Vehicle[1]"));
        Assert.Equal("250 $", Text("car_price").text);
        Assert.Equal("1350", Text("Horse_Power").text);
        Assert.Equal("70 $", Text("ug").text);
        Assert.Equal("0", Text("Money").text);
        Assert.False(Interactable("Player_Next_Button"));
        Assert.True(Shown("Buy_button"));
    }

    [Fact]
    public void BuyingTakesThePriceOrWarnsForTwoSeconds()
    {
        PlayerPrefs.SetInt("money", 300);
        // 300 coins buy the ford at 250, leaving 50, which is too little for the prado at 500.
        Run("click Player_next_Function", "click BuyFunction");
        Assert.Equal(1, PlayerPrefs.GetInt("ford"));
        Assert.Equal(50, PlayerPrefs.GetInt("money"));
        Run("click Player_next_Function", "click BuyFunction");
        Assert.True(Shown("noMoneyUI"));
        Assert.Equal(0, PlayerPrefs.GetInt("prado"));
        // The warning must stay up for about two seconds: shown at 1.9, gone at 2.1.
        Run("wait 1.9");
        Assert.True(Shown("noMoneyUI"));
        Run("wait 0.2");
        Assert.False(Shown("noMoneyUI"));
    }

    [Fact]
    public void UpgradeAddsTenHorsepowerAtARisingCost()
    {
        PlayerPrefs.SetInt("money", 1000);
        // Each upgrade adds 10 power for the current cost, and the cost then rises by 10: 1000 -
        // 70 = 930, then 930 - 80 = 850.
        Run("click UpgradeFunction");
        Assert.Equal("1360", Text("Horse_Power").text);
        Assert.Equal("80 $", Text("ug").text);
        Assert.Equal(930, PlayerPrefs.GetInt("money"));
        Run("click UpgradeFunction");
        Assert.Equal(20, PlayerPrefs.GetInt("tractor_power"));
        Assert.Equal(90, PlayerPrefs.GetInt("tcost"));
        Assert.Equal(850, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void PickingVehicleAndOpponentOpensTheMatch()
    {
        PlayerPrefs.SetInt("prado", 1);
        // The ford is not owned, so Next must keep the player panel. The owned prado moves on and
        // is saved as 3, one more than its slot index.
        Run("click Player_next_Function", "click vehicle_Next_Function");
        Assert.True(Shown("PlayerUI"));
        Run("click Player_next_Function", "click vehicle_Next_Function");
        Assert.True(Shown("OpponentUI"));
        Assert.False(Shown("PlayerUI"));
        Assert.Equal(3, PlayerPrefs.GetInt("player_vehicle"));
        Run("click BackToPlayerSeection");
        Assert.True(Shown("Player_Vehicle[2]"));
        Assert.False(Shown("OpponentUI"));
        // Stepping back from the first opponent wraps to the fourth, which cannot be played and
        // shows the purchase prompt.
        Run("click vehicle_Next_Function", "click Opponet_previous_Function");
        Assert.True(Shown("Opponent_Vehicle[3]"));
        Assert.False(Interactable("Final_Play_Button"));
        Assert.True(Shown("purchaseat_PlayerSelection"));
        Run("click PlayFunction");
        Assert.Equal("VehicleSelection", Scene());
        // Three steps forward wrap through 3, 0, 1, 2. Playing then saves opponent 3 and, after
        // parking, opens combo (3-1)*4+(3-1) = 10.
        Run("click Opponet_next_Function", "click Opponet_next_Function", "click Opponet_next_Function");
        Assert.True(Shown("Opponent_Vehicle[2]"));
        Run("click PlayFunction");
        Assert.Equal("Loading", Scene());
        Assert.Equal(3, PlayerPrefs.GetInt("opponent_vehicle"));
        Run("wait 3.1", "park 5.5", "wait 0.1");
        Assert.True(Shown("Levels_Combo[10]"));
    }

    [Fact]
    public void BackReturnsToTheMainMenu()
    {
        // Back leaves the selection screen for the main menu's main panel.
        Run("click BackToMainFunction");
        Assert.Equal("MainMenu", Scene());
        Assert.True(Shown("MainPanel"));
    }
}
