// The second part's gameplay (GamePlay01), played through the player.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class GamePlay01Tests : Play
{
    /// <summary>
    /// Joins every draw record of the last GUI frame into one newline-separated string, so an
    /// assert can look for a "texture …" or "label \"…\"" entry with Contains.
    /// </summary>
    static string Gui => string.Join("\n", GUI.LastFrame);
    /// <summary>
    /// Takes the first active object whose name starts with "Drone"; the store pref decides which
    /// of Drone1 to Drone5 that is (see the last test), and First throws if none is active.
    /// </summary>
    static Transform Drone => Engine.Objects.First(o => o.name.StartsWith("Drone") && o.activeInHierarchy).transform;

    void Start(params (string, int)[] prefs)
    {
        // Starts the scene with the given prefs. The 1.6 s wait clears the mission card, because
        // the first test only finds the HUD labels after 1.5 s.
        Begin("GamePlay01", prefs);
        Do("wait 1.6");
    }

    // Hovers the drone's down ray over the item until it is carried.
    void PickUp(string item)
    {
        // The 0.324 height offset puts the drone's down ray on the item. The 2.2 s wait is long
        // enough in these tests for the item to end up under "chain".
        var at = Obj(item).transform.position;
        Do($"move {Drone.name} {at.x} {at.y + 0.324f} {at.z}", "wait 2.2");
    }

    // The hint blinks every half second: seen within a second.
    bool Blinks(string texture)
    {
        // Thirty steps of 0.04 s cover 1.2 s, which is longer than one full half-second on/off
        // cycle, so the texture is caught whichever phase the blink is in.
        for (int i = 0; i < 30; i++)
        {
            Do("wait 0.04");
            if (Gui.Contains("texture " + texture)) return true;
        }
        return false;
    }

    void Deliver(string item, string rec)
    {
        PickUp(item);
        // The contact puts the carried item on the receptacle, F drops it, and the 0.1 s wait lets
        // the drop be scored before the asserts read prefs or the GUI.
        Do($"contact {item} {rec}", "key F", "wait 0.1");
    }

    [Fact]
    public void a_mission_starts_with_its_card_then_the_hud()
    {
        // Calls Begin rather than Start, so the check runs at time zero while card otps0 is still
        // drawn.
        Begin("GamePlay01");
        Assert.Contains("texture otps0", Gui);
        // Only the current target's marker is shown; the next item's marker stays hidden until its
        // mission begins.
        Assert.True(Shown("/lvls0/remote/marker") && !Shown("/lvls0/cushion/marker"));
        Do("wait 1.5");
        // By 1.5 s the HUD holds the timer, two percentages, the target's name and a count of 0.
        Assert.Contains("label \"02:59\"", Gui);
        Assert.Contains("label \"99%\"", Gui);
        Assert.Contains("label \"100%\"", Gui);
        Assert.Contains("label \"remote\"", Gui);
        Assert.Contains("label \"0\"", Gui);
    }

    [Fact]
    public void the_axes_fly_turn_and_stop_the_drone_and_C_cycles_the_camera()
    {
        Start();
        // One second on the full Vertical axis moves the drone to z ≈ 18 and pitches it to about 2
        // degrees.
        Do("axis Vertical 1", "wait 1");
        Assert.InRange(Drone.position.z, 17.7f, 18.3f);
        Assert.Equal(2, Drone.eulerAngles.x, 1);
        // The opposite stick brakes. Once it is released, 2.5 s is enough for the velocity and the
        // pitch to settle back to zero.
        Do("axis Vertical 0", "stick Vertical -1", "wait 0.5");
        Assert.True(Drone.GetComponent<Rigidbody>().velocity.z < 1.5f);
        Do("stick Vertical 0", "wait 2.5");
        Assert.Equal(0, Drone.GetComponent<Rigidbody>().velocity.magnitude, 2);
        Assert.Equal(0, Drone.eulerAngles.x, 1);
        // Half a second of Horizontal input yaws the drone by between 1 and 90 degrees.
        Do("axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 0.5");
        Assert.InRange(Drone.eulerAngles.y, 1, 90);

        // Key C and button ccam both step cam_state 0 → 1 → 2 → 0. In state 2, cb_cam sits at (75,
        // 15, 20) and looks at the drone.
        Do("key C", "wait 0.1");
        Assert.Equal(1, Pref("cam_state"));
        Do("button ccam", "wait 0.1");
        Assert.Equal(2, Pref("cam_state"));
        var cam = Obj("cb_cam").transform;
        Assert.Equal("(75.00, 15.00, 20.00)", cam.position.ToString());
        Assert.Equal(Quaternion.LookRotation(Drone.position - cam.position, Vector3.up).eulerAngles.ToString(), cam.eulerAngles.ToString());
        Do("key C", "wait 0.1");
        Assert.Equal(0, Pref("cam_state"));
    }

    [Fact]
    public void the_down_ray_or_the_magnet_carries_an_item_and_the_hud_tells_target_from_wrong()
    {
        Start();
        PickUp("remote");
        // A carried item is reparented under "chain" and its first child is deactivated.
        Assert.Equal("chain", Obj("remote").transform.parent.name);
        Assert.False(Obj("remote").transform.GetChild(0).gameObject.activeSelf);
        Assert.Contains("[sound] smaster plays pick", Log.ToString());
        Assert.True(Shown("drop_remote"));
        // drop_to_target blinks because the carried item is the mission's target.
        Assert.True(Blinks("drop_to_target"));

        // Engine.Reset clears the scene so that Start can run a fresh one.
        Engine.Reset();
        Start();
        // The magnet carries a non-target item: drop_remote stays hidden and wrong_item blinks
        // instead.
        Do("contact magnet vase", "wait 0.6");
        Assert.Equal("chain", Obj("vase").transform.parent.name);
        Assert.False(Shown("drop_remote"));
        Assert.True(Blinks("wrong_item"));
    }

    [Fact]
    public void a_drop_on_the_receptacle_completes_the_mission_with_stars()
    {
        Start(("unlvls", 0));
        Deliver("remote", "drop_remote");
        Assert.Contains("[sound] smaster plays drop", Log.ToString());
        Assert.Contains("texture mc", Gui);
        // Pref "0" stores mission 0's stars; delivering about 4 s in gives 3. The item is then
        // detached, with no parent.
        Assert.Equal(3, Pref("0"));
        Assert.Null(Obj("remote").transform.parent);
        // After 1.1 s the next card, otps1, appears along with the cushion's marker, and 1.5 s
        // later the HUD names the cushion.
        Do("wait 1.1");
        Assert.Contains("texture otps1", Gui);
        Assert.True(Shown("/lvls0/cushion/marker"));
        Do("wait 1.5");
        Assert.Contains("label \"cushion\"", Gui);

        // Waiting 70 s before delivering lowers the cushion's stars to 2, and unlvls moves up to
        // 1.
        Do("wait 70");
        Deliver("cushion", "drop_cushion");
        Assert.Equal((2, 1), (Pref("1"), Pref("unlvls")));
    }

    [Fact]
    public void a_drop_anywhere_else_puts_the_item_back_with_its_marker()
    {
        Start();
        PickUp("remote");
        // Pressing F away from the receptacle plays galat, puts the remote back under lvls0 with
        // its marker, and leaves pref "0" unset at -1.
        Do("key F", "wait 0.1");
        Assert.Contains("[sound] smaster plays galat", Log.ToString());
        Assert.Equal("lvls0", Obj("remote").transform.parent.name);
        Assert.True(Shown("/lvls0/remote/marker"));
        Assert.Equal(-1, Pref("0"));
    }

    [Fact]
    public void fewer_stars_for_less_time_left_and_the_best_is_kept()
    {
        // Pref "0" already holds 3. A later delivery after 120 s still leaves 3, so the stored
        // best is not lowered.
        Start(("0", 3));
        Do("wait 120");
        Deliver("remote", "drop_remote");
        Assert.Equal(3, Pref("0"));
        Engine.Reset();
        // These prefs start the game on the cushion mission; delivering it after 121 s stores 1
        // star under pref "1".
        Start(("desi_lvl", 1), ("lvl_chota", 1));
        Do("wait 121");
        Deliver("cushion", "drop_cushion");
        Assert.Equal(1, Pref("1"));
    }

    [Fact]
    public void the_last_item_completes_the_level_then_bonus_rounds_and_the_end()
    {
        // As the menu starts page one's last tile.
        Start(("desi_lvl", 6), ("lvl_chota", 5), ("unlvls", 5));
        // The shoe is the level's last item. After 1.1 s bonus round 7 replaces both lvls groups.
        Deliver("shoe", "drop_shoe");
        Assert.Contains("LEVEL complete", Log.ToString());
        Do("wait 1.1");
        Assert.True(Shown("bonus_obj7") && Shown("bonus_rec7") && !Shown("lvls0") && !Shown("lvls1"));
        Do("wait 1.5");
        foreach (var apple in new[] { "apple_d", "apple_e", "apple_f" })
        {
            // Each apple is taken by the magnet, touched to the basket (its spaced name quoted as
            // one argument) and dropped with F. The three together score 3 stars under pref "7".
            Do($"contact magnet {apple}", $"contact {apple} \"fruit basket apple_d apple_e apple_f\"", "key F", "wait 0.1");
        }
        Assert.Equal(3, Pref("7"));
        // After the bonus round, lvls1 returns with card otps8, and the book becomes the target
        // 1.5 s later.
        Do("wait 1.1");
        Assert.True(Shown("lvls1") && !Shown("bonus_obj7"));
        Assert.Contains("texture otps8", Gui);
        Do("wait 1.5");
        Assert.Contains("label \"book\"", Gui);

        Engine.Reset();
        // These prefs start on glasses, the item before bonus round 23. Pref "23" stays -1 until
        // both the plate and the apple are in, then becomes 3, texture alc appears and time stops.
        Start(("lvl", 2), ("desi_lvl", 22), ("lvl_chota", 5));
        Deliver("glasses", "drop_glasses");
        Do("wait 1.1");
        Do("contact magnet dinner_plate", "contact dinner_plate \"dining table dinner_plate apple_g\"", "key F", "wait 0.1");
        Assert.Equal(-1, Pref("23"));
        Do("contact magnet apple_g", "contact apple_g \"dining table dinner_plate apple_g\"", "key F", "wait 0.1");
        Assert.Equal(3, Pref("23"));
        Assert.Contains("texture alc", Gui);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void time_out_shows_the_picture_stops_time_and_reloads()
    {
        Start();
        // 1.6 s plus 178.5 s is 180.1 s, past a timer that read 02:59 at 1.5 s, so the time-out
        // picture shows and timeScale is 0.
        Do("wait 178.5");
        Assert.Contains("texture to", Gui);
        Assert.Equal(0, Time.timeScale);
        var first = Obj("remote");
        // Four and a half seconds later the same remote instance still exists; one second after
        // that a new one has replaced it, which means the scene was reloaded and time runs again.
        Do("wait 4.5");
        Assert.Contains("texture to", Gui);
        Assert.Same(first, Obj("remote"));
        Do("wait 1");
        Assert.NotSame(first, Obj("remote"));
        Assert.Equal("GamePlay01", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void pause_its_buttons_next_and_battery_refill()
    {
        Start();
        // puse stops time and draws gp. A click at (700, 450) resumes and draws bgbg, while a
        // click at (400, 450) on the pause screen loads the menu.
        Do("call kontroller.puse", "wait 0.1");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("texture gp", Gui);
        Do("click 700 450", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("texture bgbg", Gui);
        Do("call kontroller.puse", "wait 0.1", "click 400 450", "wait 0.1");
        Assert.Equal("menu", Engine.SceneName);

        Engine.Reset();
        Start(("desi_lvl", 4), ("lvl_chota", 3));
        // Thirty seconds into this mission the battery reads 65%; BetteryFull sets it back to 100%
        // and the timer reads 01:30.
        Do("wait 30");
        Assert.Contains("label \"65%\"", Gui);
        Do("call kontroller.BetteryFull", "wait 0.1");
        Assert.Contains("label \"01:30\"", Gui);
        Assert.Contains("label \"100%\"", Gui);
        var first = Obj("lamp");
        Assert.False(Shown("/MCaim") || Shown("/Next"));
        // MakeActiveObject shows /MCaim and /Next. NextButton then brings in a new lamp instance
        // in place of the old one.
        Do("call kontroller.MakeActiveObject");
        Assert.True(Shown("/MCaim") && Shown("/Next"));
        Do("call kontroller.NextButton", "wait 0.1");
        Assert.NotSame(first, Obj("lamp"));
    }

    [Fact]
    public void the_drone_chosen_in_the_store_is_the_one_that_flies()
    {
        // dnum 2 activates Drone3 alone, one above the pref, and that drone is the one that flies.
        Start(("dnum", 2));
        Assert.Equal(new[] { false, false, true, false, false }, Enumerable.Range(1, 5).Select(i => Shown("Drone" + i)));
        Do("axis Vertical 1", "wait 1");
        Assert.True(Obj("Drone3").transform.position.z > 17.5f);
    }
}
