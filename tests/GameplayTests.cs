/*
 * Drives the gameplay scene from start to finish: opening a level from the menu, parking on the
 * stop point to open a match, checking the vehicles and powers the match sets up, and the outcomes
 * of winning, failing, pausing and moving between screens. Each test chains scripted input through
 * Run, then checks objects, saved preferences and printed ad and platform lines. Tests that start
 * from the menu wait 3.1 seconds after a level click, just past the loading delay that MenuTests
 * checks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Game
{
    [Fact]
    public void TheChosenTractorStartsAtASpawnPointWithTheCameraTrailingIt()
    {
        // Level 9 is unlocked first, because a click on a locked level button leaves the menu as
        // it is.
        PlayerPrefs.SetInt("level9", 1);
        Run("click Level09Function", "wait 3.1");
        GameObject tractor = Obj("vehicles[2]");
        Assert.True(tractor.activeSelf);
        Assert.False(Obj("vehicles[0]").activeSelf);
        // The tractor must sit exactly on one of the spawn points that Initilization_Script lists.
        Assert.Contains(Host.Find<Initilization_Script>(null).points, p => p.transform.position.Equals(tractor.transform.position));
        Assert.Same(tractor.transform, Host.Find<SmoothFollowCSharp>(null).target);
        Run("wait 5");
        // After five seconds the camera should be about 11.18 units away. That is the length of
        // the offset 10 back and 5 up that RuleTests traces.
        Assert.InRange(Vector3.Distance(Obj("RccCamera").transform.position, tractor.transform.position), 11, 11.3f);
        // The field of view is expected to start at 60 and narrow by 0.1 degree per pinch unit, so
        // a pinch of 100 gives 50. The 3 is decimal precision, not a tolerance.
        Run("pinch 100");
        Assert.Equal(50, Obj("RccCamera").GetComponent<Camera>().fieldOfView, 3);
    }

    [Fact]
    public void StoppingAtThePointFillsTheBarAndOpensTheMatch()
    {
        // Parking at speed 3 for six seconds must leave the bar empty, so the point only counts
        // slower stops.
        Run("click Level01Function", "wait 3.1", "speed 3", "park 6");
        Assert.Equal(0, Obj("fill").GetComponent<Image>().fillAmount);
        // At speed 1.5 the match must not open at 4.9 seconds but must open after 0.2 more, which
        // puts the needed stop time near five seconds.
        Run("speed 1.5", "park 4.9");
        Assert.False(Shown("General_Script"));
        Run("park 0.2");
        Assert.True(Shown("General_Script"));
        // The free-drive vehicle should be gone once the match opens, and the info panel follows a
        // tenth of a second later.
        Assert.Null(Obj("vehicles[0]"));
        Run("wait 0.1");
        Assert.True(Shown("LevelInfoPanel"));
        Assert.False(Shown("RccCamera"));
    }

    [Fact]
    public void TheMatchSetsUpTheCombosPowers()
    {
        // With a saved tractor power of 40, the player mass is 1350 + 40 = 1390, and the text and
        // slider must show the same value.
        PlayerPrefs.SetInt("tractor_power", 40);
        General general = Play(4);
        Assert.True(Shown("Levels_Combo[3]"));
        Assert.Same(Obj("Levels_Combo[3] player").GetComponent<Rigidbody>(), general.PlayerVehicle);
        Assert.Equal(1390, general.PlayerVehicle.mass);
        // For this level the opponent offset is expected between -20 and 4. The opponent mass and
        // its text, written with no decimals, follow from it.
        Assert.InRange(general.randomPower, -20, 4);
        Assert.Equal(1350 + general.randomPower, general.opponentVehicle.mass);
        Assert.Equal("1390", Text("PlayerPowerText").text);
        Assert.Equal((1350 + general.randomPower).ToString("F0"), Text("EnemyPowerText").text);
        Assert.Equal(1390, Obj("playerPower").GetComponent<Slider>().value);
    }

    [Fact]
    public void StartingTheMatchShowsControlsAndTheOpponentPullsAfterASecond()
    {
        General general = Play(1);
        Run("click StartGameFunction");
        float timer = general.LevelTimer;
        Assert.True(Shown("controlMatchpanel"));
        Assert.True(Shown("GameplayPanel"));
        Assert.False(Shown("LevelInfoPanel"));
        RCC_CarControllerV3 opponent = general.opponentVehicle.GetComponent<RCC_CarControllerV3>();
        // The opponent must still be idle at 0.9 seconds and pulling at 1.1, while the level timer
        // has run down by the same 1.1 seconds.
        Run("wait 0.9");
        Assert.Equal(0, opponent.gasInput);
        Run("wait 0.2");
        Assert.Equal(1, opponent.gasInput);
        Assert.Equal(timer - 1.1f, general.LevelTimer, 0.01f);
        Assert.Equal(general.LevelTimer.ToString("F1"), Text("levelTime").text);
        // A move of 30 must read 33.33 %, a third of a 90-unit track, shown in red below the
        // halfway mark.
        Run("move c 0 0 30", "wait 0.04");
        Assert.Equal("33.33 %", Text("PercentageDistance").text);
        Assert.Equal(Color.red, Text("PercentageDistance").color);
    }

    [Fact]
    public void WinningUnlocksTheNextLevelAndPaysOnce()
    {
        Play(1);
        // A move of 95 passes the end of the 90-unit track and wins the match.
        Run("click StartGameFunction", "wait 2", "move c 0 0 95");
        Printed();
        Run("wait 0.1");
        Assert.True(Shown("CompletePanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));
        Assert.Equal(100, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, Count("show video ad"));
        // One more second must not pay again, so the 100 coins are awarded only once.
        Run("wait 1");
        Assert.Equal(100, PlayerPrefs.GetInt("money"));
        Run("click NextFunction");
        Assert.True(Shown("LevelsPanel"));
        Assert.False(Obj("lock2").activeSelf);
        Run("click Level02Function");
        Assert.Equal("Loading", Scene());
    }

    [Fact]
    public void TheTimerRunningOutFailsTheLevelWithOneAd()
    {
        General general = Play(1);
        Run("click StartGameFunction");
        Printed();
        // Waits 0.05 s less than the remaining timer. The number is written with the invariant
        // culture so it uses a dot in any locale.
        Run("wait " + (general.LevelTimer - 0.05f).ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.False(Shown("FailPanel"));
        Run("wait 0.1");
        Assert.True(Shown("FailPanel"));
        // The fail freezes time with timeScale 0. A further second must not add a second ad or
        // unlock level 2.
        Assert.Equal(0, Time.timeScale);
        Run("wait 1");
        Assert.Equal(1, Count("show video ad"));
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));
    }

    [Fact]
    public void PauseResumeQuitRestartNextAndMainMenu()
    {
        Play(1);
        Printed();
        Run("click PauseFunction");
        Assert.True(Shown("PausePanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Count("show video ad"));
        Run("click ResumeFunction");
        Assert.False(Shown("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        Run("click PauseFunction");
        // The quit panel is switched on directly so that the No answer can be checked against the
        // open pause panel.
        Obj("QuitPanel").SetActive(true);
        Run("click QuitNoFunction");
        Assert.False(Shown("QuitPanel"));
        Assert.True(Shown("PausePanel"));
        Run("click QuitYesFunction");
        Assert.Contains("Application.Quit", Printed());
        // Restart is expected to reload Gameplay in its free-drive state with time running again.
        Run("click RestartFunction");
        Assert.Equal("Gameplay", Scene());
        Assert.False(Shown("General_Script"));
        Assert.Equal(1, Time.timeScale);
        Play(1);
        Run("click MainMenuFunction");
        Assert.Equal("Loading", Scene());
        // After the loading delay the menu opens on its main panel with General.Next false.
        // Pressing Next from a match instead opens the menu on the levels panel.
        Run("wait 3.1");
        Assert.True(Shown("MainPanel"));
        Assert.False(General.Next);
        Play(1);
        Run("click NextFunction");
        Assert.True(Shown("LevelsPanel"));
        Assert.False(Shown("MainPanel"));
    }
}
