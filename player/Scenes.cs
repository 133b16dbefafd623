// The game's scenes, built in code in the place of Unity's scene files: the objects that the
// scripts' fields and lookups need, named after the fields, with the inspector values they read.
using System;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // Build order: Application.loadedLevel gives the index.
    public static void Register()
    {
        if (Engine.SceneNames.Count > 0) return;
        Engine.Register("ManuBackUp", ManuBackUp);
        Engine.Register("GamePlayUpDateWorking", GamePlayUpDateWorking);
        Engine.Register("menu", () => Art(Obj("menu").AddComponent<menu>()));
        Engine.Register("GamePlay01", GamePlay01);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null, Vector3? at = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = at ?? Vector3.zero;
        go.SetActive(active);
        if (tag != null) go.tag = tag;
        return go;
    }

    // Objects named after an array field, with the index behind the name.
    static GameObject[] Objs(string name, int count, GameObject parent, bool active = true) =>
        Enumerable.Range(0, count).Select(i => Obj(name + i, parent, active)).ToArray();

    // Blank art and sound named after the fields that hold them.
    static T Art<T>(T script) where T : MonoBehaviour
    {
        foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            if (f.FieldType.IsArray && f.GetValue(script) is Array array)
                for (int i = 0; i < array.Length; i++)
                    array.SetValue(array.GetValue(i) ?? Blank(f.FieldType.GetElementType(), f.Name + i), i);
            else if (f.GetValue(script) == null)
                f.SetValue(script, Blank(f.FieldType, f.Name));
        }
        return script;
    }

    static object Blank(Type type, string name)
    {
        if (type == typeof(GUIStyle)) return new GUIStyle { name = name };
        if (type == typeof(Texture) || type == typeof(Material) || type == typeof(AudioClip))
        {
            var art = (UnityEngine.Object)Activator.CreateInstance(type);
            art.name = name;
            return art;
        }
        return null;
    }

    static BoxCollider Box(GameObject go, float size, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(size, size, size);
        box.isTrigger = trigger;
        return box;
    }

    static Text Text(string name, GameObject parent)
    {
        return Obj(name, parent).AddComponent<Text>();
    }

    // An inspector value of a private [SerializeField].
    static void Serialized(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, value);

    // 001_SelleLix's menu: five panels, the level pages with their locks, the unlock board and the
    // drone store.
    static void ManuBackUp()
    {
        var canvas = Obj("Canvas");
        var panels = Objs("AllPrefebs", 5, canvas);
        var main = canvas.AddComponent<Main_Manu_Script>();
        main.AllPrefebs = panels;

        var levels = canvas.AddComponent<LevelSelevtion>();
        levels.Panel = Objs("Panel", 3, panels[3]);
        levels.de_aztec_LockedButton = new GameObject[18];
        levels.de_aztec_UnLockedButton = new GameObject[18];
        for (int i = 0; i < 18; i++)
        {
            levels.de_aztec_LockedButton[i] = Obj("de_aztec_LockedButton" + i, levels.Panel[i / 6]);
            levels.de_aztec_UnLockedButton[i] = Obj("de_aztec_UnLockedButton" + i, levels.Panel[i / 6], false);
        }
        levels.Lock = new GameObject[0];
        levels.UnlockGameObject = Obj("UnlockGameObject", canvas, false);
        levels.UnlockButton = Obj("UnlockButton", levels.UnlockGameObject).AddComponent<Button>();

        var store = canvas.AddComponent<StoreDroneScript>();
        store.DroneModels = Objs("DroneModels", 3, panels[4]);
        store.DroneModelsLock = Objs("DroneModelsLock", 3, panels[4]);

        Obj("AdManager").AddComponent<AdManager>();
    }
}
