// The rules of the engine stand-in that the jobs rest on, and the player's answers.
using StandIn;
using UnityEngine;
using Xunit;

public class EngineTests : Play
{
    [Fact]
    public void A_scene_not_in_the_build_is_refused_and_the_current_one_stays()
    {
        Begin("ManuBackUp");
        Application.LoadLevel("NoSuchScene");
        Engine.EndOfFrame();
        Assert.Equal("ManuBackUp", Engine.SceneName);
        Assert.Contains("couldn't be loaded", Log.ToString());
    }

    [Fact]
    public void Commands_that_name_nothing_say_so()
    {
        Begin("ManuBackUp");
        Assert.Contains("this scene holds no Nothing", Do("press Nothing"));
        Assert.Contains("no active kontroller", Do("call kontroller.puse"));
        Assert.Contains("UnlockButton is not active", Do("press UnlockButton"));
        Assert.Contains("no command fly", Do("fly"));
    }
}
