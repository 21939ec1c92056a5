// The start: it plays the engine's part. It builds the game's two scenes as their Unity scenes
// would hold them (blank placeholders, no art), runs the frames and passes the player's actions,
// one a line on standard input, to the scripts' handlers; after each line it prints what changed
// on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using static Scene;

public static class Program
{
    /// <summary>
    /// Each simulated frame lasts a tenth of a second and sets Time.deltaTime to 0.1, so "wait 1.5"
    /// runs 15 frames.
    /// </summary>
    const float frame = 0.1f;

    static void Main()
    {
        // Registering must come first, because LoadScene only records the index. The menu is built
        // at the end of the first frame that Run(1) plays. Run then adds one more frame, since
        // nothing existed before, so the menu's Awake, Start and Update have run before the first
        // Show.
        SceneManager.Register(0, BuildMenu);
        SceneManager.Register(1, BuildMission);
        SceneManager.LoadScene(0);
        // Holds the last printed look of every object, hidden ones included, across all input
        // lines; Show reads and updates it.
        var screen = new Dictionary<GameObject, string>();
        Run(1);
        Show(screen);
        // The loop ends at the end of input, or once Application.isPlaying turns false, in which
        // case the quit message follows.
        for (string line; Application.isPlaying && (line = Console.ReadLine()) != null;)
        {
            // Splits on spaces and drops empty pieces, so a blank or all-space line is skipped
            // without being echoed.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            Console.WriteLine("> " + line);
            // An exception from Act (including one thrown by a tapped handler) or from a frame
            // prints its message and skips Show. Because screen keeps the old looks, a change made
            // before the throw is printed after the next line that succeeds.
            try
            {
                Run(Act(words));
            }
            catch (Exception e)
            {
                Console.WriteLine("  can't follow that: " + e.Message);
                continue;
            }
            Show(screen);
        }
        if (!Application.isPlaying)
            Console.WriteLine("the player quit");
    }

    /// <summary>
    /// Does the player's action and says how many frames go by after it; a shot object is gone at
    /// the end of the first, so the scripts see it in the second.
    /// </summary>
    static int Act(string[] words)
    {
        // A missing word, such as "show" with no name, throws IndexOutOfRangeException here or
        // below, and Main reports it like any other error.
        switch (words[0])
        {
            case "tap":
                // "tap panelManager.MissionScene 5" splits into the class name "panelManager" and
                // the method "MissionScene"; a name with no dot leaves names[1] out of range.
                var names = words[1].Split('.');
                // Only components on active objects are searched, and the first one whose class
                // name matches wins.
                var target = Object.FindObjectsOfType<MonoBehaviour>(false).FirstOrDefault(c => c.GetType().Name == names[0])
                    ?? throw new ArgumentException("no " + names[0] + " on screen");
                // GetMethod with just a name finds public methods only, and throws
                // AmbiguousMatchException for an overloaded name.
                var method = target.GetType().GetMethod(names[1]) ?? throw new ArgumentException(names[0] + " has no " + names[1]);
                // An int parameter takes words[2] as a number, and any other parameter takes the
                // Transform of the object named words[2]. A method with no parameters ignores
                // words[2].
                var args = method.GetParameters().Select(p => p.ParameterType == typeof(int) ? int.Parse(words[2]) : (object)Find(words[2]).transform);
                // DoNotWrapExceptions lets a handler's own exception reach Main's catch with its
                // own message, instead of as a TargetInvocationException.
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args.ToArray(), null);
                return 1;
            case "show":
            case "hide":
                Find(words[1]).SetActive(words[0] == "show");
                return 1;
            case "load":
                SceneManager.LoadScene(int.Parse(words[1]));
                return 1;
            case "shoot":
                // Find also matches hidden objects, so an inactive object can be shot.
                Object.Destroy(Find(words[1]));
                return 2;
            case "touch":
                // The collider comes from the second name, and the message goes at once to every
                // component of the first. For example, "touch zone mision0.enemy0" hands the
                // enemy's collider to the zone's OnTriggerStay.
                var collider = Find(words[2]).GetComponent<Collider>() ?? throw new ArgumentException(words[2] + " has no collider");
                Find(words[1]).SendMessage("OnTriggerStay", collider);
                return 1;
            case "wait":
                // "wait 2" gives 20 frames; "wait 0.04" rounds to 0, so no frame runs, and a
                // negative time runs none either.
                return (int)Math.Round(float.Parse(words[1]) / frame);
        }
        throw new ArgumentException("no action " + words[0]);
    }

    /// <summary>
    /// The name search covers hidden objects too; when two objects share a name, the one created
    /// first is found.
    /// </summary>
    static GameObject Find(string name) =>
        Object.FindObjectsOfType<GameObject>(true).FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object named " + name);

    /// <summary>
    /// Runs the frames; a scene loaded in them gets its first frame too.
    /// </summary>
    static void Run(int frames)
    {
        var before = Object.FindObjectsOfType<GameObject>(true);
        for (int i = 0; i < frames; i++)
            PlayerLoop.RunFrame(frame);
        // A scene load unloads every object in the snapshot, and destroyed objects convert to
        // false, so the new scene gets a frame of its own. An empty snapshot, as at the very
        // start, also passes, so the first Run plays two frames.
        if (!before.Any(o => o))
            PlayerLoop.RunFrame(frame);
    }

    /// <summary>
    /// Prints each object whose look changed since the last call; of a new scene, what it shows.
    /// </summary>
    static void Show(Dictionary<GameObject, string> screen)
    {
        var changes = new List<string>();
        // If every remembered object is destroyed, the scene was replaced. The old entries are
        // dropped instead of each being reported as removed, and each active object of the new
        // scene is then listed.
        if (screen.Count > 0 && !screen.Keys.Any(o => o))
        {
            changes.Add("a new scene");
            screen.Clear();
        }
        // Destroyed objects stay in the dictionary as keys but convert to false; ToList copies
        // them so they can be removed inside the loop.
        foreach (var gone in screen.Keys.Where(o => !o).ToList())
        {
            changes.Add(gone.name + ": removed");
            screen.Remove(gone);
        }
        foreach (var obj in Object.FindObjectsOfType<GameObject>(true))
        {
            var look = Look(obj);
            // A known object is printed when its look differs from the stored one. An object seen
            // for the first time is printed only if active, so hidden slots and previews stay
            // silent until shown, yet their look is still recorded below.
            if (screen.TryGetValue(obj, out var before) ? before != look : obj.active)
                changes.Add(obj.name + ": " + look);
            screen[obj] = look;
        }
        Console.WriteLine(changes.Count == 0 ? "  nothing changed" : "  " + string.Join("\n  ", changes));
    }

    /// <summary>
    /// Gives, for example, "shown, at (0.00, 2.00, -10.00), field of view 60.00" for the menu
    /// camera; the position is left out at the origin, except for cameras.
    /// </summary>
    static string Look(GameObject obj)
    {
        var parts = new List<string> { obj.active ? "shown" : "hidden" };
        if (obj.GetComponent<Camera>() is Camera camera)
            parts.Add($"at {obj.transform.position}, field of view {camera.fieldOfView:F2}");
        else if (!obj.transform.position.Equals(default(Vector3)))
            parts.Add($"at {obj.transform.position}");
        if (obj.GetComponent<Text>() is Text text)
            parts.Add($"\"{text.text}\"" + (text.color.Equals(Color.red) ? " in red" : ""));
        if (obj.GetComponent<Button>() is Button button)
            parts.Add(button.interactable ? "enabled" : "disabled");
        if (obj.GetComponent<Light>() is Light light)
            parts.Add($"light {light.intensity:F2}");
        if (obj.GetComponent<AudioSource>() is AudioSource sound)
            parts.Add(!sound.isPlaying ? "silent" : sound.loop ? "sound looping" : "sound playing");
        if (obj.GetComponent<DamageManager>() is DamageManager damage)
            parts.Add($"hp {damage.hp}");
        return string.Join(", ", parts);
    }

    /// <summary>
    /// Build index 0: the menu camera and its mounts, the shop, the mission menu, the gun preview.
    /// </summary>
    static void BuildMenu()
    {
        var camera = Make("MenuCamera");
        camera.transform.position = new Vector3(0, 2, -10);
        var control = camera.AddComponent<MenuCamControl_JS>();
        control.cameraComponent = camera.AddComponent<Camera>();
        control.currentMount = Mount("mountMain", 0, Quaternion.identity);
        // The mounts share height 2 and z -10 with the camera. The rotations (0, ±0.7071068, 0,
        // 0.7071068) are quarter turns about the y axis, for the shop at x 20 and the missions at
        // x -20.
        Mount("mountShop", 20, new Quaternion(0, 0.7071068f, 0, 0.7071068f));
        Mount("mountMissions", -20, new Quaternion(0, -0.7071068f, 0, 0.7071068f));
        // Wire gives each GameObject and Text field of Manager a fresh object named after the
        // field.
        Wire(Add<Manager>("Manager"));
        MissionMenu();
        var guns = Add<showingGun>("showingGun");
        guns.gun1 = new[] { Make("gunM24Semi"), Make("gunSMG", false), Make("gunKLA", false) };
        // Each preview is named from its gun with the first three letters cut, so "gunM24Semi"
        // gives "previewM24Semi". All previews start hidden, while only the first gun is active.
        guns.showGun1 = guns.gun1.Select(gun => Make("preview" + gun.name.Substring(3), false)).ToArray();
    }

    static Transform Mount(string name, float x, Quaternion rotation)
    {
        var mount = Make(name).transform;
        mount.position = new Vector3(x, 2, -10);
        mount.rotation = rotation;
        return mount;
    }

    /// <summary>
    /// Build index 1: the 21 mission slots, two of them holding a mission (mision0 timed, mision1
    /// not), the player, the HUD with its finish panel, the score, the ads, a trigger zone, an effect.
    /// </summary>
    static void BuildMission()
    {
        var slots = Add<ManagerMission>("ManagerMission");
        for (int i = 0; i < 21; i++)
            typeof(ManagerMission).GetField(i == 0 ? "mision" : "mision" + i).SetValue(slots, Make("mision" + i, false));
        var player = Make("player");
        var damage = player.AddComponent<DamageManager>();
        var sound = Add<AudioSource>("timeSound");
        var texts = new[] { "misionText", "textTarget", "timeText", "gameOverText" }.Select(name => Add<Text>(name)).ToArray();
        var (city1, city2, environment) = (Make("city1"), Make("city2"), Make("environment", false));
        // The enemy count drives the Target text, the start point's x, how many enemy fields are
        // filled and activeCity2.
        foreach (var (slot, time, enemies, text) in new[] { (slots.mision, 30f, 2, "Stop the deal at the docks"), (slots.mision1, 0f, 1, "Guard the convoy") })
        {
            var mission = slot.AddComponent<Mission>();
            (mission.time, mission.textMission, mission.Target) = (time, text, "enemies: " + enemies);
            (mission.missionUnlock, mission.privateUnlock, mission.moneyUnlock, mission.bankUnlock, mission.coin, mission.gem) = (1, 1, 1, 1, 100, 5);
            mission.position1 = Make(slot.name + ".start").transform;
            // Gives (20, 5, 0) for mision0 with two enemies, and (10, 5, 0) for mision1.
            mission.position1.position = new Vector3(10 * enemies, 5, 0);
            (mission.playerposition, mission.damageManager, mission.timeSound) = (player.transform, damage, sound);
            (mission.city1, mission.city2, mission.envirenement, mission.activeCity2) = (city1, city2, environment, enemies > 1);
            (mission.misionText, mission.textTarget, mission.timeText, mission.gameOverText) = (texts[0], texts[1], texts[2], texts[3]);
            // Fills ally to ally6 with slot.ally0 to slot.ally6. Enemy fields are filled only
            // while i is below the count, so mision1 gets just enemy.
            for (int i = 0; i < 7; i++)
            {
                var index = i == 0 ? "" : i.ToString();
                typeof(Mission).GetField("ally" + index).SetValue(mission, Make(slot.name + ".ally" + i, false));
                if (i < enemies)
                    typeof(Mission).GetField("enemy" + index).SetValue(mission, Enemy(slot.name + ".enemy" + i));
            }
        }
        var score = Add<ScoreManager>("ScoreManager");
        (score.Score, score.BestDistance) = (150, 212.7f);
        var hud = Add<PlayerHUD>("PlayerHUD");
        hud.finishPanel = Make("panelFinishMission", false);
        Wire(hud.finishPanel.AddComponent<PanelFinishMission>());
        Add<AdManager>("AdManager");
        Add<OnTrigger>("zone");
        // The effect starts hidden at (3, 0, 40) with a light, while its SpawnEnd, the explosion
        // object, is created active.
        var effect = Make("effect", false);
        effect.transform.position = new Vector3(3, 0, 40);
        effect.AddComponent<Light>();
        var setting = effect.AddComponent<ParticleSetting>();
        setting.PositionOffset = new Vector3(0, 1, 0);
        setting.SpawnEnd = Make("explosion");
    }
}
