/*
 * Builds each scene's objects in code when the engine loads it. Build picks a builder by index,
 * and an index outside 0 to 3 builds nothing. The builders make named, tagged, parented objects
 * with Obj; Field creates an object named after a public field of a script and stores the object,
 * or a new component of the field's type, into that field. Row does the same for arrays, naming
 * the items field[i]. Each builder fills a parent field before making the children that read it,
 * and some objects start inactive, hiding everything under them.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the four scenes as the engine would load them: the real scripts on plain objects, each object named
/// after the field it fills.
/// </summary>
public static class Scenes
{
    public static readonly string[] names = { "MainMenu", "VehicleSelection", "Gameplay", "Loading" };

    public static void Build(int index)
    {
        if (index == 0) MainMenu();
        if (index == 1) VehicleSelection();
        if (index == 2) Gameplay();
        if (index == 3) new GameObject("Loading").AddComponent<Loading>();
    }

    /// <summary>
    /// The GameObject constructor registers the object with the engine, so creation order here is
    /// the order that Find, Click, State and tag lookups scan.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        // A null or destroyed parent reads as false and leaves the object at the root.
        g.transform.parent = parent ? parent.transform : null;
        g.SetActive(active);
        return g;
    }

    /// <summary>Makes the object a field names, with the field's component, and sets the field to it.</summary>
    static GameObject Field(Component script, string field, GameObject parent = null, bool active = true)
    {
        // GetField sees only public instance fields; a misspelt or non-public name gives null, and
        // the next line then throws NullReferenceException.
        FieldInfo f = script.GetType().GetField(field);
        GameObject g = Obj(field, parent, active);
        // A GameObject field gets the object itself; any other field type must be a Component
        // type, of which a new one is added, so a Slider field gets a fresh Slider on an object
        // named after the field.
        f.SetValue(script, f.FieldType == typeof(GameObject) ? g : (object)g.AddComponent(f.FieldType));
        return g;
    }

    static GameObject[] Row(string field, int count, GameObject parent, bool active = true)
    {
        GameObject[] row = new GameObject[count];
        // Row("ticks", 3, p) gives ticks[0], ticks[1] and ticks[2] under p; the caller assigns the
        // returned array.
        for (int i = 0; i < count; i++) row[i] = Obj(field + "[" + i + "]", parent, active);
        return row;
    }

    static void MainMenu()
    {
        GameObject menu = Obj("MainMenu");
        MainMenu_Script script = menu.AddComponent<MainMenu_Script>();
        menu.AddComponent<Share>();
        foreach (string panel in new[] { "MainPanel", "ModePanel", "LevelsPanel", "SettingsPanel", "QuitPanel" })
            Field(script, panel, null, false);
        // Fifteen objects, lock2 to lock16, are made under script.LevelsPanel, which the panel
        // loop above must already have set.
        for (int i = 2; i <= 16; i++) Field(script, "lock" + i, script.LevelsPanel);
        Field(script, "volume", script.SettingsPanel);
        script.ticks = Row("ticks", 3, script.SettingsPanel);
    }

    static void VehicleSelection()
    {
        Vehicle_Selection script = Obj("Vehicle_Selection").AddComponent<Vehicle_Selection>();
        Field(script, "PlayerUI");
        // PlayerUI starts shown, while OpponentUI and noMoneyUI start hidden along with their
        // children.
        Field(script, "OpponentUI", null, false);
        Field(script, "noMoneyUI", null, false);
        Field(script, "playerVehiclesMainObject");
        Field(script, "opponentVehiclesMainObject");
        // The vehicle rows go under the main objects, so those fields must be filled first.
        script.Player_Vehicle = Row("Player_Vehicle", 4, script.playerVehiclesMainObject);
        script.Opponent_Vehicle = Row("Opponent_Vehicle", 4, script.opponentVehiclesMainObject);
        foreach (string field in new[] { "Player_Next_Button", "Buy_button", "Horse_Power", "car_price", "ug" })
            Field(script, field, script.PlayerUI);
        Field(script, "Final_Play_Button", script.OpponentUI);
        Field(script, "purchaseat_PlayerSelection", script.OpponentUI);
        Field(script, "Money");
    }

    static void Gameplay()
    {
        GameObject rcc = Obj("RccCamera", null, true, "rcccam");
        rcc.AddComponent<Camera>();
        rcc.transform.position = new Vector3(0, 5, -60);
        SmoothFollowCSharp follow = rcc.AddComponent<SmoothFollowCSharp>();

        Initilization_Script init = Obj("Initilization_Script").AddComponent<Initilization_Script>();
        // General_Script starts inactive, so General on it gets no Start or Update, and
        // Host.Find<General> skips it, until something activates the object.
        GameObject match = Obj("General_Script", null, false);
        Image fill = Obj("fill").AddComponent<Image>();
        // All four vehicles start inactive and only vehicles[0] is activated below, so it is the
        // one Tractor() finds and the camera follows; all four share one fill Image and the same
        // match object.
        init.vehicles = Row("vehicles", 4, null, false);
        foreach (GameObject tractor in init.vehicles)
        {
            tractor.AddComponent<RCC_CarControllerV3>();
            Player_Script player = tractor.AddComponent<Player_Script>();
            player.fill = fill;
            player.General_Script = match;
        }
        init.vehicles[0].SetActive(true);
        follow.target = init.vehicles[0].transform;
        init.points = Row("points", 5, null);
        for (int i = 0; i < 5; i++)
        {
            // Each point steps 20 in x and -5 in z and turns 15 degrees: point 0 sits at (-40, 0,
            // -50) facing -30 degrees, and point 4 at (40, 0, -70) facing 30.
            init.points[i].transform.position = new Vector3(20 * i - 40, 0, -50 - 5 * i);
            init.points[i].transform.rotation = Quaternion.Euler(0, 15 * i - 30, 0);
        }
        // This is the only point-tagged object, whose collider the park command sends.
        Obj("point", null, true, "point").AddComponent<Collider>();

        General general = match.AddComponent<General>();
        foreach (string panel in new[] { "GameplayPanel", "PausePanel", "CompletePanel", "FailPanel", "QuitPanel", "ControlsPanel", "LevelInfoPanel" })
            Field(general, panel, match, false);
        // Sixteen combos start inactive under the match object, each with a player-tagged and a
        // vehicle-tagged child of mass 1350; tag lookups skip these children until both their
        // combo and the match object are active.
        general.Levels_Combo = Row("Levels_Combo", 16, match, false);
        foreach (GameObject combo in general.Levels_Combo)
            foreach (string tag in new[] { "player", "vehicle" })
            {
                GameObject vehicle = Obj(combo.name + " " + tag, combo, true, tag);
                vehicle.AddComponent<Rigidbody>().mass = 1350;
                vehicle.AddComponent<RCC_CarControllerV3>();
            }
        foreach (string field in new[] { "Min_Point", "Max_Point", "Center_Point", "controlMatchpanel", "hBrakeBtn", "partice_Effect", "Effect1", "effect2",
                                         "EnemyPowerText", "PlayerPowerText", "PercentageDistance", "levelTime" })
            Field(general, field, match);
        general.Max_Point.transform.position = new Vector3(0, 0, 90);
        // Follow_Point, tagged c, sits at z 45, halfway to Max_Point at z 90.
        Obj("Follow_Point", match, true, "c").transform.position = new Vector3(0, 0, 45);
        Obj("cameraa", match, true, "GameCamera").AddComponent<Camera>();
        foreach (string slider in new[] { "playerPower", "opponentPower", "Distance_Filler" })
            Field(general, slider, match).GetComponent<Slider>().maxValue = slider == "Distance_Filler" ? 90 : 5000;
    }
}
