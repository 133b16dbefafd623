// Plays a scene through the player, as a user would: commands in, the answers and the log out.
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected readonly StringWriter Log = new StringWriter();

    protected Play()
    {
        Scenes.Register();
        Engine.Reset();
        Engine.Log = Log;
        PlayerPrefs.File = null;
        PlayerPrefs.DeleteAll();
        // The static values that a fresh start of the program has.
        _RectScript.score = 0;
        LevelSelevtion.unlockNum = "0";
    }

    protected void Begin(string scene, params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Assert.True(Player.Start(scene, TextWriter.Null));
    }

    // A script's exception is logged as an error, as the engine does: none may happen.
    protected string Do(params string[] lines)
    {
        var o = new StringWriter();
        foreach (var line in lines) Player.Execute(line, o);
        Assert.DoesNotContain("ERROR: System.", Log.ToString());
        return o.ToString();
    }

    protected static GameObject Obj(string name) => Engine.Find(name, false);
    protected static bool Shown(string name) => Obj(name).activeInHierarchy;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key, -1);

    protected static T Script<T>() where T : MonoBehaviour =>
        Engine.Objects.SelectMany(Engine.ComponentsOf).OfType<T>().First();
}
