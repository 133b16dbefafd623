// 002_part's gameplay scene, built in code: the five drones of the store, the level groups of
// items with their receptacles, the bonus groups, the sound master, and each drone's camera.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    // Where kontroller puts the drone on each level page.
    static readonly Vector3[] Spawns = { new Vector3(67, 12, 17), new Vector3(80, 14, 19), new Vector3(94, 14, 21) };

    // The items of level pages 0 to 2, one a mission, in the order of the page's tiles.
    static readonly string[][] Targets =
    {
        new[] { "remote", "cushion", "vase", "lamp", "clock", "shoe" },
        new[] { "book", "pen", "mug", "phone", "cap", "ball" },
        new[] { "plate", "spoon", "jar", "teddy", "box", "glasses" },
    };

    // The bonus rounds' items, and the receptacle that takes them all.
    static readonly (int mission, string rec, string[] items)[] Bonus =
    {
        (3, "fruit basket", new[] { "apple_a", "apple_b", "apple_c" }),
        (7, "fruit basket", new[] { "apple_d", "apple_e", "apple_f" }),
        (11, "recycle bin", new[] { "tin_can", "bottle" }),
        (15, "candle stand", new[] { "candle" }),
        (19, "cd rack", new[] { "cd_disc" }),
        (23, "dining table", new[] { "dinner_plate", "apple_g" }),
    };

    // The level pages' missions: 0, 1, 2, 4, 5 and 6 on page 0 and so on; bonus rounds in between.
    static int LevelOf(int mission) => mission < 7 ? 0 : mission < 15 ? 1 : 2;

    // An item tagged pick, with its marker as child 0: just under a drone's down ray (0.214 for
    // Drone1) when the drone hovers above it at the level's height.
    static GameObject Pick(string name, GameObject group, Vector3 at)
    {
        var item = Obj(name, group, tag: "pick");
        item.transform.position = at;
        Box(item, 0.2f);
        Obj("marker", item, false);
        return item;
    }

    static GameObject Receptacle(string name, GameObject group, Vector3 at, bool active)
    {
        var rec = Obj(name, group, active);
        rec.transform.position = at;
        Box(rec, 1, true);
        rec.AddComponent<rec_script>();
        return rec;
    }

    static void GamePlay01()
    {
        var smaster = Obj("smaster");
        smaster.AddComponent<AudioSource>();
        smaster.AddComponent<pd_sounds>();

        var lvls = Objs("lvls", 5, null);
        var recs = Objs("lvls_rec", 5, null);
        for (int l = 0; l < 3; l++)
            for (int i = 0; i < 6; i++)
            {
                var spawn = Spawns[l];
                Pick(Targets[l][i], lvls[l], spawn + new Vector3(i * 1.5f - 3.75f, -0.324f, 3));
                Receptacle("drop_" + Targets[l][i], recs[l], spawn + new Vector3(i * 1.5f - 3.75f, -1, 8), false);
            }
        var bonusObj = Obj("bonus_obj");
        var bonusRec = Obj("bonus_rec");
        var bonusGroups = Objs("bonus_obj", 24, bonusObj, false);
        var bonusRecs = Enumerable.Range(0, 24).Select(i => Obj("bonus_rec" + i, bonusRec, false)).ToArray();
        foreach (var (mission, rec, items) in Bonus)
        {
            var spawn = Spawns[LevelOf(mission)];
            for (int j = 0; j < items.Length; j++)
                Pick(items[j], bonusGroups[mission], spawn + new Vector3(j * 1.5f - 1.5f, -0.324f, -3));
            Receptacle(rec + " " + string.Join(" ", items), bonusRecs[mission], spawn + new Vector3(0, -1, -8), true);
        }

        var mcaim = Obj("MCaim", active: false);
        var next = Obj("Next", active: false);
        var drones = new GameObject[5];
        for (int d = 0; d < 5; d++)
        {
            var drone = drones[d] = Obj("Drone" + (d + 1), active: false);
            drone.AddComponent<Rigidbody>().useGravity = false;
            drone.AddComponent<AudioSource>();
            var chain = Obj("chain", drone, at: new Vector3(0, -0.2f, 0));
            Box(Obj("magnet", chain, at: new Vector3(0, -0.1f, 0)), 0.1f).gameObject.AddComponent<magnet>();
            var rig = Obj("cb_ka_baap", drone);
            var cam = Obj("cb_cam", rig, at: new Vector3(0, 1, -3));
            cam.AddComponent<lukaat>().drone = drone;
            var k = Art(drone.AddComponent<kontroller>());
            k.fan = Objs("fan", d == 1 ? 6 : 4, drone);
            k.lvls = lvls;
            k.lvls_rec = recs;
            k.smaster = smaster;
            k.bonus_obj = bonusObj;
            k.bonus_rec = bonusRec;
            k.cb_cam = cam;
            k.cb_ka_baap = rig;
            k.chain = chain;
            k.MCaim = mcaim;
            k.Next = next;
            k.power_taqat = 2;
            k.mcam = cam.AddComponent<AudioSource>();
            k.smf = cam.AddComponent<SmoothFollow>();
        }
        Obj("drone_chunav").AddComponent<drone_chunav>().drones = drones;
    }
}
