// The second part's menu (menu), played through the player with taps on its IMGUI.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Joins the IMGUI lines of the last drawn frame into one string, so each Contains check
    /// searches every control of the frame drawn after the latest command.
    /// </summary>
    static string Gui => string.Join("\n", GUI.LastFrame);

    /// <summary>
    /// Clicks a screen point, then waits 0.1 seconds so that a new frame is drawn before the next
    /// assertion reads it.
    /// </summary>
    void Tap(int x, int y) => Do($"click {x} {y}", "wait 0.1");

    [Fact]
    public void title_buttons_open_their_screens_and_escape_backs_out()
    {
        Begin("menu");
        Assert.Contains("texture title", Gui);
        Assert.Contains("button play_btn", Gui);
        Tap(10 + 48, 10 + 48);
        Assert.Contains("texture hlp1", Gui);
        // Escape from a screen opened off the title returns to the title, as the store_btn button
        // shows.
        Do("key Escape", "wait 0.1");
        Assert.Contains("button store_btn", Gui);
        Tap(1000, 600);
        Assert.Contains("texture store_heading", Gui);
        Do("key Escape", "wait 0.1");
        Tap(1000, 500);
        Assert.Contains("texture lvl_txt1", Gui);
        Do("key Escape", "wait 0.1");
        Assert.Contains("texture title", Gui);
        // The Escapes pressed from other screens never request a quit; only this one, pressed on
        // the title, does.
        Assert.False(Engine.QuitRequested);
        Do("key Escape", "wait 0.1");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void level_pages_locks_stars_and_an_open_tile_loads_the_game()
    {
        // The stars drawn (three on, then two on and one off, then one on and two off) match the
        // 3, 2 and 1 stored under keys 0, 1 and 4.
        Begin("menu", ("unlvls", 4), ("0", 3), ("1", 2), ("4", 1), ("5", 7));
        Tap(1000, 500);
        var stars = GUI.LastFrame.Where(l => l.StartsWith("texture star")).ToArray();
        // Substring(5) drops the first five characters of each star texture's name, which leaves
        // the on or off ending being compared.
        Assert.Equal(new[] { "on", "on", "on", "on", "on", "off", "on", "off", "off" },
            stars.Select(l => l.Split(' ')[1].Substring(5)));
        Assert.Single(GUI.LastFrame, l => l.StartsWith("texture taala"));
        Assert.Contains("texture taala (x:810, y:510", Gui);
        Tap(900, 600);
        Assert.Contains("button sajay", Gui);
        // Tapping that tile shows sajay but stores no desi_lvl, so Pref returns its -1 default.
        Assert.Equal(-1, Pref("desi_lvl"));

        // The right tap moves to page 1, where six taala textures are drawn, and the left tap
        // brings lvl back to 0.
        Tap(1200, 400);
        Assert.Equal(1, Pref("lvl"));
        Assert.Equal(6, GUI.LastFrame.Count(l => l.StartsWith("texture taala")));
        Tap(50, 400);
        Assert.Equal(0, Pref("lvl"));

        // Here the frame holds nothing but the full-screen loadining texture. The scene is still
        // menu 0.9 seconds after the tap and is GamePlay01 by 1.2 seconds.
        Tap(300, 600);
        Assert.Equal((4, 3), (Pref("desi_lvl"), Pref("lvl_chota")));
        Assert.Equal("texture loadining (x:0, y:0, width:1280, height:800)", Gui);
        Do("wait 0.8");
        Assert.Equal("menu", Engine.SceneName);
        Do("wait 0.3");
        Assert.Equal("GamePlay01", Engine.SceneName);
    }

    [Fact]
    public void the_store_sells_drones_for_stars_and_selects_them()
    {
        // The total is the level stars minus kharcha_pani: 3+3+3-2 gives 7, and after spending 5
        // it gives 9-7, that is 2.
        Begin("menu", ("0", 3), ("1", 3), ("2", 3), ("kharcha_pani", 2));
        Tap(1000, 600);
        Assert.Contains("label \"Total Stars : 7\"", Gui);
        Assert.Contains("texture selected", Gui);
        Assert.DoesNotContain("button peeche", Gui);
        Tap(1130, 400);
        Assert.Contains("label \"SEEKER\"", Gui);
        Assert.Contains("label \"Buy For 5 Stars\"", Gui);
        // The same spot first buys SEEKER and then shows select, and a second tap on it stores
        // dnum 1.
        Tap(1100, 660);
        Assert.Equal((7, 1), (Pref("kharcha_pani"), Pref("drone2")));
        Assert.Contains("label \"Total Stars : 2\"", Gui);
        Assert.Contains("button select", Gui);
        Tap(1100, 660);
        Assert.Equal(1, Pref("dnum"));
        Assert.Contains("texture selected", Gui);

        Tap(1130, 400);
        Assert.Contains("label \"Buy For 10 Stars\"", Gui);
        Tap(1100, 660);
        // With 2 stars left, the 10-star drone is not sold: kharcha_pani stays 7 and drone3 stays
        // unset.
        Assert.Equal((7, -1), (Pref("kharcha_pani"), Pref("drone3")));
        Tap(1130, 400);
        Tap(1130, 400);
        Assert.Contains("label \"EXTRA HANDY\"", Gui);
        // EXTRA HANDY is the last drone, so no aagay button is drawn there; the tap at 140,400
        // steps back one drone.
        Assert.DoesNotContain("button aagay", Gui);
        Tap(140, 400);
        Assert.Contains("label \"HAWK EYE\"", Gui);
    }
}
