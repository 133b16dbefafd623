// The player's answers to commands that name nothing in the scene.
using Xunit;

public class PlayerTests : Play
{
    [Fact]
    public void Commands_that_name_nothing_say_so_and_change_nothing()
    {
        // Each of these commands only answers with a message, and UnlockGameObject stays hidden
        // afterwards.
        Begin("ManuBackUp");
        Assert.Contains("this scene holds no Nothing", Do("press Nothing"));
        Assert.Contains("no active kontroller", Do("call kontroller.puse"));
        Assert.Contains("UnlockButton is not active", Do("press UnlockButton"));
        Assert.Contains("no command fly", Do("fly"));
        Assert.False(Shown("UnlockGameObject"));
    }

    [Fact]
    public void The_first_command_comes_after_the_scene_s_Start_and_first_frame()
    {
        Begin("ManuBackUp");
        Do("call Main_Manu_Script.PlayBtn", "wait 0.1");
        // AllPrefebs3 shown and AllPrefebs0 hidden is PlayBtn's result, still in place after the
        // wait.
        Assert.True(Shown("AllPrefebs3") && !Shown("AllPrefebs0"));
    }
}
