/*
 * Sweeps the rules behind the game's numbers over their whole ranges. It covers which level a win
 * unlocks, which combo a player and opponent pair selects, how player and opponent power become
 * masses, shop prices and the upgrade cap, the camera follow and pinch limits, and the stop bar.
 * It also checks the halfway colour and that a match shows one end ad. Loops call Match with a
 * player vehicle p, an opponent o and a level, so each rule is checked case by case.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests : Game
{
    [Fact]
    public void WinningLevelNUnlocksOnlyLevelNPlusOneAndLockedButtonsOpenNothing()
    {
        General general = Match(1, 1, 1);
        for (int n = 0; n <= 16; n++)
        {
            // Preferences are cleared each round, so the only saved key is the one
            // PlayerPrefsFunction wrote. That is level n+1 for n from 1 to 15, and nothing for 0
            // or 16.
            PlayerPrefs.DeleteAll();
            MainMenu_Script.levelNo = n;
            general.PlayerPrefsFunction();
            Assert.Equal(n >= 1 && n <= 15 ? new[] { "level" + (n + 1) } : new string[0], PlayerPrefs.saved.Keys.ToArray());
        }
        Host.Start();
        MainMenu_Script.levelNo = 0;
        // level2 holds 2 rather than 1. Only the value 1 counts as unlocked, so every button from
        // 2 to 16 must stay in the menu.
        PlayerPrefs.SetInt("level2", 2);
        for (int n = 2; n <= 16; n++)
        {
            Run("click Level" + n.ToString("00") + "Function");
            Assert.Equal("MainMenu", Scene());
            Assert.Equal(0, MainMenu_Script.levelNo);
        }
    }

    [Fact]
    public void EachPairOfVehiclesTakesItsOwnCombo()
    {
        for (int p = 1; p <= 4; p++)
            for (int o = 1; o <= 4; o++)
            {
                General general = Match(p, o, 0);
                // Combos are laid out four per player vehicle. For player 3 and opponent 3 the
                // index is 2*4+2 = 10, and exactly that one is active.
                int index = (p - 1) * 4 + (o - 1);
                Assert.Equal(new[] { index }, Enumerable.Range(0, 16).Where(i => general.Levels_Combo[i].activeSelf));
                Assert.Same(Obj("Levels_Combo[" + index + "] player").GetComponent<Rigidbody>(), general.PlayerVehicle);
                Assert.Same(Obj("Levels_Combo[" + index + "] vehicle").GetComponent<Rigidbody>(), general.opponentVehicle);
            }
    }

    [Fact]
    public void PlayerPowerIsTheVehiclesOwnAndTheOpponentOffsetStaysInItsLevelsRange()
    {
        string[] keys = { "tractor_power", "ford_power", "prado_power", "monster_power" };
        // Each vehicle's power is 10 times its number, so player p has mass 1350 + 10p, for
        // example 1380 for the third.
        for (int p = 1; p <= 4; p++) PlayerPrefs.SetInt(keys[p - 1], 10 * p);
        for (int p = 1; p <= 4; p++)
            Assert.Equal(1350 + 10 * p, Match(p, 2, 3).PlayerVehicle.mass);
        // Forty draws per level check the opponent offset range: -50 to 49 at level 0, -20 to -1
        // at level 1, and 50 to 99 at level 16.
        foreach ((int level, int low, int high) in new[] { (0, -50, 49), (1, -20, -1), (16, 50, 99) })
            for (int draw = 0; draw < 40; draw++)
            {
                General general = Match(4, 4, level);
                Assert.InRange(general.randomPower, low, high);
                Assert.Equal(1350 + general.randomPower, general.opponentVehicle.mass);
            }
    }

    [Fact]
    public void EachPriceIsNeededInFullAndUpgradesStopAtTheCapOrWithoutCoins()
    {
        Run("click CustomLevelFunction");
        foreach ((string key, int price) in new[] { ("ford", 250), ("prado", 500), ("monster", 1000) })
        {
            // Each pass steps to the next vehicle: ford, then prado, then monster.
            Run("click Player_next_Function");
            // One coin short must refuse the purchase, keep the money and show the warning. The
            // exact price must buy the vehicle and leave 0.
            PlayerPrefs.SetInt("money", price - 1);
            Run("click BuyFunction");
            Assert.Equal(0, PlayerPrefs.GetInt(key));
            Assert.Equal(price - 1, PlayerPrefs.GetInt("money"));
            Assert.True(Shown("noMoneyUI"));
            PlayerPrefs.SetInt("money", price);
            Run("click BuyFunction");
            Assert.Equal(1, PlayerPrefs.GetInt(key));
            Assert.Equal(0, PlayerPrefs.GetInt("money"));
        }
        PlayerPrefs.SetInt("money", 1000);
        // Two steps back from the monster reach the ford. Its first upgrade costs 70 and raises
        // its next cost to 80.
        Run("click Player_previous_Function", "click Player_previous_Function", "click UpgradeFunction");
        Assert.Equal(10, PlayerPrefs.GetInt("ford_power"));
        Assert.Equal(80, PlayerPrefs.GetInt("fcost"));
        Assert.Equal(0, PlayerPrefs.GetInt("tractor_power"));
        // With 79 coins the 80-coin upgrade is refused and nothing changes.
        PlayerPrefs.SetInt("money", 79);
        Run("click UpgradeFunction");
        Assert.Equal(10, PlayerPrefs.GetInt("ford_power"));
        Assert.Equal(79, PlayerPrefs.GetInt("money"));
        // A tractor at 1140 power with a 1000 cost upgrades once to 1150, shown as 1350 + 1150 =
        // 2500. The next click must charge nothing more, so 1150 is the cap.
        PlayerPrefs.SetInt("tractor_power", 1140);
        PlayerPrefs.SetInt("tcost", 1000);
        PlayerPrefs.SetInt("money", 5000);
        Run("click Player_previous_Function", "click UpgradeFunction");
        Assert.Equal("2500", Text("Horse_Power").text);
        Run("click UpgradeFunction");
        Assert.Equal(1150, PlayerPrefs.GetInt("tractor_power"));
        Assert.Equal(4000, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void TheCameraSettlesBehindItsTargetAndThePinchStaysWithinTwentyToSixty()
    {
        PlayerPrefs.SetInt("player_vehicle", 1);
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        Run("wait 0.02");
        Transform target = Obj("vehicles[0]").transform;
        // The target faces +x at (5, 2, 5). After six seconds the camera must sit 10 units behind
        // and 5 above, at (-5, 7, 5), turned to the same yaw.
        target.position = new Vector3(5, 2, 5);
        target.rotation = Quaternion.Euler(0, 90, 0);
        Run("wait 6");
        Transform camera = Obj("RccCamera").transform;
        Assert.Equal(-5, camera.position.x, 2);
        Assert.Equal(7, camera.position.y, 2);
        Assert.Equal(5, camera.position.z, 2);
        Assert.Equal(90, camera.eulerAngles.y, 1);
        // A large pinch clamps the field of view from 60 down to 20. A pinch of -150 then widens
        // it by 15 degrees to 35, and a large negative pinch stops at 60.
        Run("pinch 1000");
        Assert.Equal(20, camera.GetComponent<Camera>().fieldOfView);
        Run("pinch -150");
        Assert.Equal(35, camera.GetComponent<Camera>().fieldOfView, 3);
        Run("pinch -1000");
        Assert.Equal(60, camera.GetComponent<Camera>().fieldOfView);
    }

    [Fact]
    public void TheStopBarFillsAtSpeedTwoAndOnlyForThePoint()
    {
        Run("click Level01Function", "wait 3.1");
        GameObject tractor = Obj("vehicles[0]");
        // A trigger that is not the stop point, held for 300 frames, must leave the bar empty.
        Collider wall = new GameObject("wall").AddComponent<Collider>();
        for (int i = 0; i < 300; i++) Engine.Frame(() => tractor.SendMessage("OnTriggerStay", wall));
        Assert.Equal(0, Obj("fill").GetComponent<Image>().fillAmount);
        // At speed 2, a 5.1 second stop still opens the match.
        Run("speed 2", "park 5.1");
        Assert.True(Shown("General_Script"));
    }

    [Fact]
    public void TheHalfwayMarkTurnsGreenAndTheEndAdsShowOncePerMatch()
    {
        General general = Match(1, 1, 1);
        // On the 90-unit track, 44.99 reads 49.99 % in red and 45 reads 50.00 % in green, so the
        // colour changes at exactly half.
        Run("move c 0 0 44.99", "wait 0.04");
        Assert.Equal("49.99 %", general.PercentageDistance.text);
        Assert.Equal(Color.red, general.PercentageDistance.color);
        Run("move c 0 0 45", "wait 0.04");
        Assert.Equal("50.00 %", general.PercentageDistance.text);
        Assert.Equal(Color.green, general.PercentageDistance.color);
        Printed();
        // With almost no time left, the match fails and is then also won, yet only one video ad is
        // expected.
        general.LevelTimer = 0.01f;
        Run("click StartGameFunction", "wait 0.1", "move c 0 0 95", "wait 0.1");
        Assert.True(Shown("FailPanel"));
        Assert.True(Shown("CompletePanel"));
        Assert.Equal(1, Count("show video ad"));
        Run("click RestartFunction");
        // After a restart, calling FailLevel on a new match must still leave the count at one.
        Match(1, 1, 1).FailLevel();
        Assert.Equal(1, Count("show video ad"));
    }
}
