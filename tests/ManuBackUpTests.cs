// The first part's menu (ManuBackUp), played through the player.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class ManuBackUpTests : Play
{
    /// <summary>
    /// Reads whether each of the menu panels AllPrefebs0 to AllPrefebs4 is shown.
    /// </summary>
    static bool[] Panels() => Enumerable.Range(0, 5).Select(i => Shown("AllPrefebs" + i)).ToArray();

    [Fact]
    public void menu_buttons_switch_the_panels()
    {
        Begin("ManuBackUp");
        // The menu opens on panel 0. FAQ shows panel 1, Store shows panel 4, and Play shows panel
        // 3.
        Assert.Equal(new[] { true, false, false, false, false }, Panels());
        Do("call Main_Manu_Script.GO_FAQ_Buttton");
        Assert.Equal(new[] { false, true, false, false, false }, Panels());
        Do("call Main_Manu_Script.FAQ_Back_Button", "call Main_Manu_Script.StoreButton");
        Assert.Equal(new[] { false, false, false, false, true }, Panels());
        Do("call Main_Manu_Script.StoreBackButton", "call Main_Manu_Script.PlayBtn");
        Assert.Equal(new[] { false, false, false, true, false }, Panels());
    }

    [Fact]
    public void level_pages_and_locks()
    {
        Begin("ManuBackUp");
        Do("call Main_Manu_Script.PlayBtn");
        // The Next and Back buttons move between level pages 0–2, and only one page is shown at a
        // time.
        Assert.True(Shown("Panel0") && !Shown("Panel1") && !Shown("Panel2"));
        Do("call LevelSelevtion.NextPenal01");
        Assert.True(Shown("Panel1") && !Shown("Panel0"));
        Do("call LevelSelevtion.NextPenal02");
        Assert.True(Shown("Panel2") && !Shown("Panel1"));
        Do("call LevelSelevtion.BackPanal02", "call LevelSelevtion.BackPanal01");
        Assert.True(Shown("Panel0") && !Shown("Panel1"));

        // At first only button 0 is unlocked, and its locked twin is hidden.
        var open = Enumerable.Range(0, 18).Where(i => Obj("de_aztec_UnLockedButton" + i).activeSelf).ToArray();
        Assert.Equal(new[] { 0 }, open);
        Assert.False(Obj("de_aztec_LockedButton0").activeSelf);
        // Within one frame, dust_Level18 = 1 unlocks button 17 (pref N opens button N − 1). A
        // value of 2 under dust_Level7 leaves button 6 locked.
        PlayerPrefs.SetInt("dust_Level18", 1);
        PlayerPrefs.SetInt("dust_Level7", 2);
        Do("wait 0.04");
        Assert.True(Obj("de_aztec_UnLockedButton17").activeSelf && !Obj("de_aztec_LockedButton17").activeSelf);
        Assert.False(Obj("de_aztec_UnLockedButton6").activeSelf);

        Do("call LevelSelevtion.BackToManuButton", "wait 0.1");
        Assert.True(Shown("AllPrefebs0") && !Shown("AllPrefebs3"));
    }

    [Fact]
    public void the_unlock_board_asks_for_an_ad_and_key_A_grants_the_level()
    {
        Begin("ManuBackUp");
        // Pressing UnlockButton hides the board and calls Unlock on the Android activity.
        // dust_Level3 only becomes 1, opening button 2, when key A is pressed.
        Do("call LevelSelevtion.ShowUnLockBoard 3");
        Assert.True(Shown("UnlockGameObject"));
        Do("press UnlockButton", "wait 0.1");
        Assert.False(Shown("UnlockGameObject"));
        Assert.Contains("[android] currentActivity.Unlock()", Log.ToString());
        Assert.Equal(-1, Pref("dust_Level3"));
        Do("key A", "wait 0.1");
        Assert.Equal(1, Pref("dust_Level3"));
        Assert.True(Obj("de_aztec_UnLockedButton2").activeSelf);

        Do("call LevelSelevtion.BackToManuButton", "wait 0.1");
        // Back at the menu there is still exactly one AdManager, and button 2 stays unlocked.
        Assert.Single(Engine.Objects, o => o.GetComponent<AdManager>() != null);
        Assert.True(Obj("de_aztec_UnLockedButton2").activeSelf);
    }

    [Fact]
    public void each_item_handler_stores_its_level_and_asks_for_the_gameplay()
    {
        string[] handlers = { "BottelBtnWork", "GlassButton", "KnifeButton", "FruitButton", "JuiceButton", "PlateButton",
            "BottleButtonLiving", "CanButtonLiving", "CoffeeButtonLiving", "GlassButtonLiving", "MagzineButtonLiving", "BookButtonLiving",
            "MouseButtonComputer", "TabButtonComputer", "USBButtonComputer", "MobileButtonComputer", "CoffeeButtonComputer", "BooksButtonComputer" };
        for (int i = 0; i < handlers.Length; i++)
        {
            Engine.Reset();
            Begin("ManuBackUp");
            // Calls each handler by name on the scene's script; handler i stores LevelSelection i
            // and shows panel 2.
            typeof(Main_Manu_Script).GetMethod(handlers[i]).Invoke(Script<Main_Manu_Script>(), null);
            Assert.True(Shown("AllPrefebs2") && !Shown("AllPrefebs0"));
            Assert.Equal(i, Pref("LevelSelection"));
            // The gameplay scene is only loaded once the frame ends.
            Engine.EndOfFrame();
            Assert.Equal("GamePlayUpDateWorking", Engine.SceneName);
        }
    }

    [Fact]
    public void the_drone_store_shows_one_model_and_stores_the_choice()
    {
        Begin("ManuBackUp");
        bool[] Models() => Enumerable.Range(0, 3).Select(i => Obj("DroneModels" + i).activeSelf).ToArray();
        // All three models start out active with no locks shown. Next and Back show one model at a
        // time, and each PrefSet stores its name's number minus 2.
        Assert.Equal(new[] { true, true, true }, Models());
        Assert.DoesNotContain(Enumerable.Range(0, 3), i => Obj("DroneModelsLock" + i).activeSelf);
        Do("call StoreDroneScript.GoNextDrone2");
        Assert.Equal(new[] { false, true, false }, Models());
        Do("call StoreDroneScript.GoNextDrone3");
        Assert.Equal(new[] { false, false, true }, Models());
        Do("call StoreDroneScript.GoBackDrone1");
        Assert.Equal(new[] { false, true, false }, Models());
        Do("call StoreDroneScript.GoBackDrone0");
        Assert.Equal(new[] { true, false, false }, Models());
        Do("call StoreDroneScript.Drone4PrefSet");
        Assert.Equal(2, Pref("DroneModelPrefs"));
        Do("call StoreDroneScript.Drone3PrefSet");
        Assert.Equal(1, Pref("DroneModelPrefs"));
        Do("call StoreDroneScript.Drone2PrefSet");
        Assert.Equal(0, Pref("DroneModelPrefs"));
    }

    [Fact]
    public void exit_asks_the_activity_to_exit_and_the_player_ends()
    {
        Begin("ManuBackUp");
        // Exit calls Exit on the Android activity and asks the player to quit.
        Do("call Main_Manu_Script.Exit");
        Assert.Contains("[android] currentActivity.Exit()", Log.ToString());
        Assert.True(Engine.QuitRequested);
    }
}
