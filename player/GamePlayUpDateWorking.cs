// 001_SelleLix's gameplay scene, built in code: the drone with its magnet, the eighteen items in
// their rooms, the drop target, and the panels, texts and slider that the scripts switch.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // RayCastingForDetect's item names, in Main_Script's order: Kitchen, Room, ComputerTable.
    static readonly string[][] Items =
    {
        new[] { "Bottel", "Glass", "ParentKnife", "ParentFruitBox", "ParentJuice", "ParentPlate" },
        new[] { "ParentBottelLive", "ParentCan", "ParentMug", "ParentGlassLive", "ParentMagzine", "ParentBookLive" },
        new[] { "Mouse", "ParentTab", "MountainDew", "ParentMobile", "ParentMugComputer", "ParentBookComputer" },
    };

    static void GamePlayUpDateWorking()
    {
        // The drone, its bodies, propellers and cameras, and the magnet with the point it holds at.
        var drone = Obj("Drone", at: new Vector3(0, -5, 0));
        // The drone's box is a trigger, so a player contact command between the drone and any
        // other collider gives both sides OnTriggerEnter, never OnCollisionEnter.
        Box(drone, 0.5f, true);
        drone.AddComponent<AudioSource>();
        drone.AddComponent<DroneBodyPrefScripts>();
        drone.AddComponent<NewDroneController>();
        // The three DroneBody objects are children of the drone, named DroneBody0 to DroneBody2,
        // and DroneBodyEnable gets the array straight from Objs.
        drone.AddComponent<DroneBodyEnable>().DroneBody = Objs("DroneBody", 3, drone);
        for (int i = 0; i < 4; i++)
        {
            // The four propellers sit at the corners of a 0.4 square above the drone's centre: i =
            // 0 at (-0.2, 0.1, 0.2), 1 at (0.2, 0.1, 0.2), 2 at (-0.2, 0.1, -0.2) and 3 at (0.2,
            // 0.1, -0.2).
            var propeller = Obj("Propeller" + i, drone, at: new Vector3(i % 2 == 0 ? -0.2f : 0.2f, 0.1f, i < 2 ? 0.2f : -0.2f)).AddComponent<Propeller>();
            propeller.m_propellerThrottle = 1;
            // The even propellers get 1 and the odd ones -1. The field is private, so it is set by
            // reflection, and FieldInfo.SetValue throws if the boxed float does not fit the
            // field's type.
            Serialized(propeller, "counterclockwise", i % 2 == 0 ? 1f : -1f);
        }
        var cameras = Objs("CamInside", 2, drone);
        // The name has a space, so player commands must quote it, as in show "RayCasting Object".
        var magnet = Obj("RayCasting Object", drone, at: new Vector3(0, -0.3f, 0));
        // raycat sits 0.12 behind the magnet, and every item's GetPositionSameAsMegnet below gets
        // this same transform as its point.
        var raycat = Obj("raycat", magnet, at: new Vector3(0, 0, -0.12f));
        // DroneBase is a root object of its own, not a child of the drone, placed at the drone's
        // starting position (0, -5, 0).
        var dronebase = Obj("DroneBase", tag: "PlayerDroneBaby", at: new Vector3(0, -5, 0));
        Box(dronebase, 0.5f, true);
        Serialized(dronebase.AddComponent<DroneBase>(), "drone", drone.transform);

        var canvas = Obj("Canvas");
        canvas.AddComponent<MissionCheckerEnableDisable>();
        // Art only fills null art, sound and GUIStyle fields and null array slots with blanks, so
        // the object array ThreeHealthPngs still has to be assigned on the next line.
        var health = Art(drone.AddComponent<JustCheckCollision>());
        health.ThreeHealthPngs = Objs("ThreeHealthPngs", 3, canvas);

        // TimeScaleMissionFale: 0 fail, 1 complete, 2 mission, 5 the drop target, 6 health, 7 time, 8 battery.
        var two = new GameObject[9];
        for (int i = 0; i < 9; i++)
            two[i] = i == 5 ? Obj("TwoObject5", tag: "Rects", at: new Vector3(0, -6, 3)) : Obj("TwoObject" + i, canvas);
        // This solid box of size 1 is the drop target that the drone's trigger box can touch.
        Box(two[5], 1);
        two[5].AddComponent<_RectScript>();
        canvas.AddComponent<TimeScaleMissionFale>().TwoObject = two;
        two[1].AddComponent<MissionCompleteScript>();
        health.Health = Text("Health", two[6]);
        // The time display's Text and the countdown share one object; the countdown starts at 2
        // minutes 30 seconds.
        two[7].AddComponent<Text>();
        var time = two[7].AddComponent<TimeDownTime>();
        time.Minutes = 2;
        time.Seconds = 30;
        var battery = canvas.AddComponent<BettryScripts>();
        battery.BettryText = Text("BettryText", two[8]);

        // The chosen item: each in a container named after Main_Script's arrays, all hidden until chosen.
        var main = canvas.AddComponent<Main_Script>();
        main.AllObject = Objs("AllObject", 3, canvas);
        var rooms = new[] { "Kitchen", "Room", "ComputerTable" };
        var fx = new GameObject[3][];
        var containers = new GameObject[3][];
        for (int r = 0; r < 3; r++)
        {
            containers[r] = new GameObject[6];
            fx[r] = new GameObject[6];
            for (int k = 0; k < 6; k++)
            {
                // Containers are laid out k * 2 along x and -3 - 4r along z, so ComputerTable5
                // stands at (10, -5.3, -11). They start inactive, so their items' scripts stay
                // unwoken until a container is switched on.
                var container = containers[r][k] = Obj(rooms[r] + k, active: false, at: new Vector3(k * 2, -5.3f, -3 - r * 4));
                var item = Obj(Items[r][k], container, tag: "ThisObj");
                Box(item, 0.2f);
                // The item has its own Rigidbody, with gravity off.
                item.AddComponent<Rigidbody>().useGravity = false;
                item.AddComponent<MissionFaileCoding>();
                item.AddComponent<GetPositionSameAsMegnet>().raycat = raycat;
                // The effect object's name uses the room word of the RayCastingForDetect field,
                // which differs from the container's word for rooms 1 and 2: it is Room1 but
                // ChangeFXLivingRoom1.
                fx[r][k] = Obj(new[] { "ChangeFXKitchen", "ChangeFXLivingRoom", "ChangeFXComputerTable" }[r] + k, container);
            }
        }
        main.Kitchen = containers[0];
        main.Room = containers[1];
        main.ComputerTable = containers[2];

        var picking = drone.AddComponent<RayCastingForDetect>();
        picking.raycastObject = magnet;
        picking.ChangeFXKitchen = fx[0];
        picking.ChangeFXLivingRoom = fx[1];
        picking.ChangeFXComputerTable = fx[2];
        picking._RectsForPicking = Objs("_RectsForPicking", 6, canvas);
        picking._RectsForPickingLivingRoom = Objs("_RectsForPickingLivingRoom", 6, canvas);
        picking._RectsForPickingComputerTable = Objs("_RectsForPickingComputerTable", 6, canvas);
        picking.FollowArrowTwo = Objs("FollowArrowTwo", 2, canvas);
        // Only the first instruction starts active.
        picking.Insctruction = new[] { Obj("Insctruction0", canvas), Obj("Insctruction1", canvas, false), Obj("Insctruction2", canvas, false) };

        // Arrows: the pointing arrows to the items are the ones RecArrows swaps for the drop arrows.
        var pointing = Objs("PoitingArrowsForGameObjct", 5, null, false);
        canvas.AddComponent<PointingArrows>().PoitingArrowsForGameObjct = pointing;
        var rec = canvas.AddComponent<RecArrows>();
        rec.ArrowsObj = pointing;
        rec.ArrowsRec = Objs("ArrowsRec", 5, null, false);
        rec.Arow = Obj("Arow");
        // Rec is copied from the drop target's position once, at build time, and does not follow
        // it if two[5] moves later.
        rec.Rec = Obj("Rec", at: two[5].transform.position);
        rec.Arow.AddComponent<ArrowFollow>().targett = two[5].transform;

        var slider = canvas.AddComponent<SliderUpDown>();
        slider.Controller = Obj("Controller", canvas).AddComponent<Slider>();
        slider.Drone = drone;
        slider.GamePanel = Obj("GamePanel", canvas);
        slider.PausePanel = Obj("PausePanel", canvas);
        slider.videopanel = Objs("videopanel", 2, canvas);
        slider.JoyStickControl = Obj("JoyStickControl", canvas);
        Obj("DropButton", slider.GamePanel).AddComponent<DropButtonScript>();
        canvas.AddComponent<SwitchingCamera>().CamInside = cameras;
        canvas.AddComponent<TimeCam>();

        // The room: roof and floor, a wall to crash into, and the trigger hints.
        Box(Obj("Roof", tag: "Roof", at: new Vector3(0, -1, 0)), 1, true).size = new Vector3(40, 1, 40);
        Box(Obj("Floor", tag: "floor", at: new Vector3(0, -16, 0)), 1, true).size = new Vector3(40, 1, 40);
        Box(Obj("Wall", at: new Vector3(0, -5, 12)), 4);
        // Four trigger hints stand in a row at y = -5 and z = 2, with x = 0, 4, -4 and -8.
        var drop = Obj("DropTriger", at: new Vector3(0, -5, 2));
        Box(drop, 1, true);
        var dropHint = drop.AddComponent<DropTriger>();
        // DropTriger and TextCamOn each have children named textforcam and animation. A lookup by
        // bare name gives the first one found, so telling them apart needs a path such as
        // /TextCamOn/textforcam.
        dropHint.textforcam = Obj("textforcam", drop);
        dropHint.animation = Obj("animation", drop);
        var cam = Obj("TextCamOn", at: new Vector3(4, -5, 2));
        Box(cam, 1, true);
        var camHint = cam.AddComponent<TextCamOn>();
        camHint.textforcam = Obj("textforcam", cam);
        camHint.animation = Obj("animation", cam);
        var tutorial = Obj("TutorialSc", at: new Vector3(-4, -5, 2));
        Box(tutorial, 1, true);
        tutorial.AddComponent<TutorialSc>().Instr = Objs("Instr", 4, tutorial);
        var tutorial2 = Obj("TutorialSc2", at: new Vector3(-8, -5, 2));
        Box(tutorial2, 1, true);
        tutorial2.AddComponent<TutorialSc2>().INss = Objs("INss", 1, tutorial2);
        var bottel = Obj("BottelText", canvas);
        bottel.AddComponent<BottelText>().AllText = Obj("AllText", bottel, false);
        var pngOff = Obj("HealthPngPenalOff", canvas);
        pngOff.AddComponent<HealthPngPenalOff>().healtPN = Obj("healtPN", canvas);
        Obj("SwarmCenter", at: new Vector3(0, -3, 0)).AddComponent<SwarmCenter>().speed = 90;
        Obj("PathPoint", at: new Vector3(0, -5, 3)).AddComponent<PathPoint>();
    }
}
