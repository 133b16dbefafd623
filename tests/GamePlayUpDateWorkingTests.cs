// The first part's gameplay (GamePlayUpDateWorking), played through the player.
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayUpDateWorkingTests : Play
{
    void Start(int level, int drone = 0)
    {
        // Both prefs are written before the scene loads, and no wait follows, so asserts see the
        // state of the first frame.
        Begin("GamePlayUpDateWorking", ("LevelSelection", level), ("DroneModelPrefs", drone));
    }

    /// <summary>
    /// Text reads the named object's UI text; Y reads its world height.
    /// </summary>
    static string Text(string name) => Obj(name).GetComponent<Text>().text;
    static float Y(string name) => Obj(name).transform.position.y;

    // Flies the magnet up to the item: its ray meets the item 0.02 away.
    void PickUp(string item)
    {
        var at = Obj(item).transform.position;
        // The offsets (0.3 up, 0.12 along z) place the magnet's ray on the item. A 0.1 s wait is
        // enough for the pickup.
        Do($"move Drone {at.x} {at.y + 0.3f} {at.z + 0.12f}", "wait 0.1");
    }

    void Deliver(string item)
    {
        PickUp(item);
        // DropButton releases the item, 0.2 s lets it fall clear, and touching TwoObject5 counts
        // it as delivered.
        Do("call RayCastingForDetect.DropButton", "wait 0.2", $"contact {item} TwoObject5", "wait 0.1");
    }

    [Fact]
    public void the_chosen_item_body_and_pointing_arrow_show()
    {
        // The 18 item groups are Kitchen, Room and ComputerTable, each numbered 0–5. Level 3 shows
        // only Kitchen3, drone pref 1 shows DroneBody1, and level 3 uses arrow 2.
        Start(3, 1);
        var shown = new[] { "Kitchen", "Room", "ComputerTable" }.SelectMany(r => Enumerable.Range(0, 6).Select(k => r + k)).Where(Shown);
        Assert.Equal(new[] { "Kitchen3" }, shown);
        Assert.Equal(new[] { false, true, false }, Enumerable.Range(0, 3).Select(i => Shown("DroneBody" + i)));
        Assert.Equal(new[] { false, false, true, false, false }, Enumerable.Range(0, 5).Select(i => Shown("PoitingArrowsForGameObjct" + i)));

        Engine.Reset();
        // Level 9 shows Room3 (9 − 6) and no pointing arrow at all.
        Start(9);
        Assert.True(Shown("Room3") && !Shown("Kitchen3") && !Shown("Kitchen0"));
        Assert.DoesNotContain(Enumerable.Range(0, 5), i => Shown("PoitingArrowsForGameObjct" + i));
    }

    [Fact]
    public void the_magnet_ray_picks_the_item_up()
    {
        Start(1);
        PickUp("Glass");
        // A pickup parents the glass under "RayCasting Object" and records its name in the static
        // ObjectPicked.
        Assert.Equal("RayCasting Object", Obj("Glass").transform.parent.name);
        Assert.Equal("Glass", RayCastingForDetect.ObjectPicked);
        Assert.True(Shown("_RectsForPicking1") && !Shown("ChangeFXKitchen1"));
        Assert.False(Shown("FollowArrowTwo0") || Shown("FollowArrowTwo1"));
        // Two seconds after the drone moves away, the glass still sits exactly at raycat's
        // position, so it travels with the magnet.
        Do("move Drone 5 -4 5", "wait 2");
        Assert.Equal(Obj("raycat").transform.position.ToString(), Obj("Glass").transform.position.ToString());
        Assert.True(Shown("Insctruction2") && !Shown("Insctruction0"));
        Assert.True(Shown("ArrowsRec0") && Shown("Rec") && !Shown("PoitingArrowsForGameObjct0") && !Shown("Arow"));
    }

    [Fact]
    public void on_level_0_a_pickup_swaps_the_follow_arrows()
    {
        Start(0);
        // Only level 0 shows the follow arrows (level 1 shows neither), and a pickup swaps arrow 0
        // for arrow 1.
        Assert.True(Shown("FollowArrowTwo0") && !Shown("FollowArrowTwo1"));
        PickUp("Bottel");
        Assert.True(Shown("FollowArrowTwo1") && !Shown("FollowArrowTwo0"));
    }

    [Fact]
    public void a_delivered_item_completes_the_mission_once()
    {
        Start(1);
        PickUp("Glass");
        // After the drop the glass falls below -5.4 with no parent. Contact with TwoObject5 then
        // destroys it, sets the static score to 1 and shows the complete panels.
        Do("call RayCastingForDetect.DropButton", "wait 0.2");
        Assert.True(Y("Glass") < -5.4f && Obj("Glass").transform.parent == null);
        Do("contact Glass TwoObject5", "wait 0.2");
        Assert.Null(Obj("Glass"));
        Assert.Equal(1, _RectScript.score);
        Assert.True(Shown("TwoObject1") && Shown("AllObject0") && !Shown("AllObject1"));
        Assert.DoesNotContain(new[] { 0, 2, 6, 7, 8 }, i => Shown("TwoObject" + i));
        Assert.False(Obj("TwoObject5").activeSelf);
        // The completion call reaches the activity exactly once.
        Assert.Single(Log.ToString().Split('\n'), l => l.Contains("currentActivity.ShowOver()"));
    }

    [Fact]
    public void an_item_dropped_twice_then_picked_up_again_is_held_until_dropped()
    {
        Start(1);
        PickUp("Glass");
        // Two drops 1 s apart, then 3.1 s for the glass to land. Its velocity is zeroed and it is
        // placed on the counter before the new pickup.
        Do("call RayCastingForDetect.DropButton", "wait 1", "call RayCastingForDetect.DropButton", "wait 3.1");
        // It has landed back on the counter.
        var glass = Obj("Glass").GetComponent<Rigidbody>();
        glass.velocity = Vector3.zero;
        Do("move Glass 2 -5.3 -3");
        PickUp("Glass");
        var held = glass.velocity;
        // A reset of the second drop would fall due at the last of these frames, 4 s after it.
        Do("wait 0.8");
        // 3.1 s, plus the pickup's 0.1 s, plus 0.8 s makes 4.0 s after the second drop. An
        // unchanged velocity at that point means the glass is still held.
        Assert.Equal(held, glass.velocity);
        Do("call RayCastingForDetect.DropButton", "wait 0.1");
        Assert.Null(Obj("Glass").transform.parent);
    }

    [Fact]
    public void an_item_that_was_not_dropped_does_not_count()
    {
        Start(1);
        PickUp("Glass");
        // A held glass touching the receptacle without a drop scores nothing and is not destroyed.
        Do("contact Glass TwoObject5", "wait 0.1");
        Assert.Equal(0, _RectScript.score);
        Assert.NotNull(Obj("Glass"));
    }

    [Fact]
    public void next_unlocks_the_level_two_past_and_the_menu_shows_it()
    {
        Start(1);
        Deliver("Glass");
        // From level 1, Next stores dust_Level3 (level + 2), sets LevelSelection to 2, resets
        // score and loads the menu with button 2 unlocked.
        Do("call MissionCompleteScript.NextButton", "wait 0.1");
        Assert.Equal((1, 2, 0), (Pref("dust_Level3"), Pref("LevelSelection"), _RectScript.score));
        Assert.Equal("ManuBackUp", Engine.SceneName);
        Assert.True(Obj("de_aztec_UnLockedButton2").activeSelf);
    }

    [Fact]
    public void the_menu_button_never_takes_the_level_past_17_and_restart_reloads()
    {
        Start(17);
        // At level 17 the menu button stores dust_Level19 (17 + 2), yet LevelSelection stays 17.
        Deliver("ParentBookComputer");
        Do("call MissionCompleteScript.ManuButton");
        Assert.Equal((1, 17), (Pref("dust_Level19"), Pref("LevelSelection")));
        Assert.Equal("ManuBackUp", Engine.SceneName);

        Engine.Reset();
        Start(1);
        Deliver("Glass");
        // Restart reloads the same scene with score 0, the glass back, and panel 2 shown instead
        // of panel 1.
        Do("call MissionCompleteScript.RestartButton", "wait 0.1");
        Assert.Equal(("GamePlayUpDateWorking", 0), (Engine.SceneName, _RectScript.score));
        Assert.True(Shown("Glass") && Shown("TwoObject2") && !Shown("TwoObject1"));
    }

    [Fact]
    public void a_dropped_item_on_the_floor_fails_and_the_fail_buttons_reset()
    {
        Start(1);
        PickUp("Glass");
        // Touching and leaving the floor while the glass is held does not fail the mission; only a
        // floor contact after a drop does.
        Do("contact Glass Floor", "apart Glass Floor", "wait 0.1");
        Assert.False(MissionFaileCoding.Fail || Shown("TwoObject0"));
        Do("call RayCastingForDetect.DropButton", "contact Glass Floor", "wait 0.1");
        // A failure sets the static Fail, disables the glass's BoxCollider and shows only the fail
        // panel, TwoObject0.
        Assert.True(MissionFaileCoding.Fail);
        Assert.False(Obj("Glass").GetComponent<BoxCollider>().enabled);
        Assert.True(Shown("TwoObject0") && !Shown("TwoObject1") && !Shown("TwoObject2"));
        // The fail restart reloads and clears both statics, Fail and Flage. The fail menu button
        // loads the menu and keeps LevelSelection at 1.
        Do("call MissionFaileCoding.RestartButtonMissionFailed", "wait 0.1");
        Assert.Equal("GamePlayUpDateWorking", Engine.SceneName);
        Assert.False(MissionFaileCoding.Fail || RayCastingForDetect.Flage);
        Assert.True(Shown("Glass") && !Shown("TwoObject0"));
        Do("call MissionFaileCoding.MissionFailManuButton", "wait 0.1");
        Assert.Equal(("ManuBackUp", 1), (Engine.SceneName, Pref("LevelSelection")));
    }

    [Fact]
    public void battery_health_and_time_running_out_fail_the_mission()
    {
        Start(0);
        // The first run fails between 99 s and 100.5 s. Each case asserts that a different panel
        // (8, 6 or 7) stays hidden.
        Do("wait 99");
        Assert.False(Shown("TwoObject0"));
        Do("wait 1.5");
        Assert.True(Shown("TwoObject0") && !Shown("TwoObject8"));

        Engine.Reset();
        Start(0);
        // One wall contact costs 10 health (100 → 90 below), so ten contacts fail the mission.
        for (int i = 0; i < 10; i++) Do("contact Drone Wall", "apart Drone Wall");
        Do("wait 0.1");
        Assert.True(Shown("TwoObject0") && !Shown("TwoObject6"));

        Engine.Reset();
        Start(0);
        // A battery refill at 90 s delays failure until between 149 s and 150.5 s, which fits the
        // clock reading 2:28 after one second.
        Do("wait 90", "call BettryScripts.BettryFullForButton", "wait 59");
        Assert.False(Shown("TwoObject0"));
        Do("wait 1.5");
        Assert.True(Shown("TwoObject0") && !Shown("TwoObject7"));
    }

    [Fact]
    public void battery_health_and_time_show_and_refill()
    {
        Start(0);
        Do("wait 1");
        // One second in, the timer reads 2:28 and the battery 98.
        Assert.Equal(("2:28", "98"), (Text("TwoObject7"), Text("BettryText")));
        // A wall contact takes health to 90, shows one of three health images and plays Cruch; a
        // second later the images are hidden again.
        Do("contact Drone Wall", "wait 0.1");
        Assert.Equal("90", Text("Health"));
        Assert.Single(Enumerable.Range(0, 3), i => Shown("ThreeHealthPngs" + i));
        Assert.Contains("[sound] Drone plays Cruch", Log.ToString());
        Do("wait 1");
        Assert.DoesNotContain(Enumerable.Range(0, 3), i => Shown("ThreeHealthPngs" + i));
        // The health and battery refills read 100 and 99 a tenth of a second after the battery
        // refill.
        Do("call TimeScaleMissionFale.HealthFullForButton", "wait 5", "call BettryScripts.BettryFullForButton", "wait 0.1");
        Assert.Equal(("100", "99"), (Text("Health"), Text("BettryText")));

        // With the wall contact ended and the drone on the roof, the held slider is snapped back
        // to 0 and health stays at 100.
        Do("apart Drone Wall", "contact Drone Roof", "call SliderUpDown.mouseDn", "slider Controller 0.5", "wait 0.04");
        Assert.Equal(0, Obj("Controller").GetComponent<Slider>().value);
        Assert.Equal("100", Text("Health"));
    }

    [Fact]
    public void the_held_slider_moves_the_drone_within_its_limits()
    {
        Start(0);
        // Holding the slider at 0.5 for 1 s brings the drone to y ≈ -4, and -0.9 brings it down to
        // y ≈ -5.2.
        Do("call SliderUpDown.mouseDn", "slider Controller 0.5", "wait 1");
        Assert.Equal(-4f, Y("Drone"), 1);
        Do("slider Controller -0.9", "wait 1");
        Assert.Equal(-5.2f, Y("Drone"), 1);
        Do("slider Controller 0.2", "wait 1");
        Assert.Equal(-5.2f, Y("Drone"), 1);
        // From y -1.5 at full slider the drone stays near -2.5; from -15.5 going down it stays
        // between -15.5 and -14. MUSUP returns the slider to 0.
        Do("move Drone 0 -1.5 0", "slider Controller 1", "wait 0.1");
        Assert.InRange(Y("Drone"), -2.6f, -2.4f);
        Do("move Drone 0 -15.5 0", "slider Controller -0.9", "wait 1");
        Assert.InRange(Y("Drone"), -15.5f, -14f);
        Do("call SliderUpDown.MUSUP", "wait 0.04");
        Assert.Equal(0, Obj("Controller").GetComponent<Slider>().value);

        var time = Text("TwoObject7");
        // Pausing sets timeScale to 0, swaps the panels and freezes the timer text. Resuming
        // restores time and the game panels.
        Do("call SliderUpDown.PauseButton", "wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("PausePanel") && !Shown("GamePanel") && !Shown("JoyStickControl"));
        Assert.Equal(time, Text("TwoObject7"));
        Do("call SliderUpDown.ResumeButton");
        Assert.Equal(1, Time.timeScale);
        Assert.True(!Shown("PausePanel") && Shown("GamePanel") && Shown("videopanel1"));
    }

    [Fact]
    public void cameras_switch_and_slow_motion_wears_off()
    {
        Start(0);
        Assert.True(Shown("CamInside0") && !Shown("CamInside1"));
        // Each SwitchCamInSide toggles between CamInside0 and CamInside1.
        Do("call SwitchingCamera.SwitchCamInSide", "wait 0.04");
        Assert.True(Shown("CamInside1") && !Shown("CamInside0"));
        Do("call SwitchingCamera.SwitchCamInSide", "wait 0.04");
        Assert.True(Shown("CamInside0"));
        // Pressing sets timeScale to 0.1. A second press after 0.5 s keeps it at 0.1, and 3 s
        // after release it is back near 1.
        Do("call TimeCam.CamBtnPress");
        Assert.Equal(0.1f, Time.timeScale);
        Do("call TimeCam.CamBtnUp", "wait 0.5", "call TimeCam.CamBtnPress", "wait 1");
        Assert.Equal(0.1f, Time.timeScale);
        Do("call TimeCam.CamBtnUp", "wait 3");
        Assert.Equal(1f, Time.timeScale, 0.05f);
    }

    [Fact]
    public void trigger_hints_show_and_hide_as_written()
    {
        Start(0);
        Assert.False(Shown("/DropTriger/textforcam") || Shown("/TextCamOn/animation"));
        // Bottel touching the four triggers shows their hints and instruction objects; the two
        // trigger hints are hidden again after 4 s.
        Do("contact DropTriger Bottel", "contact TextCamOn Bottel", "contact TutorialSc Bottel", "contact TutorialSc2 Bottel", "wait 0.1");
        Assert.True(Shown("/DropTriger/textforcam") && Shown("/TextCamOn/animation"));
        Assert.True(Shown("Instr0") && Shown("Instr1") && !Shown("Instr2") && !Shown("Instr3") && Shown("INss0"));
        Do("wait 4");
        Assert.False(Shown("/DropTriger/textforcam") || Shown("/TextCamOn/animation"));

        Engine.Reset();
        Start(2);
        // On level 2, ParentKnife at DropTriger does not show its animation.
        Do("contact DropTriger ParentKnife", "wait 0.04");
        Assert.False(Shown("/DropTriger/animation"));
    }

    [Fact]
    public void bottel_text_health_image_and_arrow()
    {
        Start(0);
        // AllText appears between 2.8 s and 3.1 s and is gone by 5.1 s. healtPN stays hidden and
        // Arow's pitch reads 63.43.
        Do("wait 2.8");
        Assert.False(Shown("AllText"));
        Do("wait 0.3");
        Assert.True(Shown("AllText"));
        Do("wait 2");
        Assert.False(Shown("AllText"));
        Assert.False(Shown("healtPN"));
        Assert.Equal(63.43f, Obj("Arow").transform.eulerAngles.x, 1);
    }

    [Fact]
    public void motion_of_the_base_propellers_and_swarm()
    {
        Start(0);
        var swarm = Obj("SwarmCenter").transform.eulerAngles.y;
        // The drone is given pitch 20 and yaw 90.
        Obj("Drone").transform.eulerAngles = new Vector3(20, 90, 0);
        var propeller = Obj("Propeller1").transform.localEulerAngles.y;
        Do("move Drone 3 -4 1", "wait 1");
        // After one second DroneBase matches the drone's position and yaw but not its pitch.
        // Propeller1 has turned 260 degrees and SwarmCenter 90.
        Assert.Equal("(3.00, -4.00, 1.00)", Obj("DroneBase").transform.position.ToString());
        Assert.Equal("(0.00, 90.00, 0.00)", Obj("DroneBase").transform.eulerAngles.ToString());
        Assert.Equal((propeller + 260) % 360, Obj("Propeller1").transform.localEulerAngles.y, 0);
        Assert.Equal((swarm + 90) % 360, Obj("SwarmCenter").transform.eulerAngles.y, 0);
    }
}
