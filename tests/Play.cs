using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

// The engine's objects, Time and PlayerPrefs are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new play on empty PlayerPrefs, builds the objects it needs and runs
/// frames through the engine stand-in's player loop.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        PlayerLoop.Reset();
        PlayerPrefs.DeleteAll();
    }

    protected static void Frames(int count, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++)
            PlayerLoop.RunFrame(deltaTime);
    }

    /// <summary>
    /// What the player's log (standard error) received while the action ran.
    /// </summary>
    protected static string Log(Action action)
    {
        var log = new StringWriter();
        var error = Console.Error;
        Console.SetError(log);
        try { action(); } finally { Console.SetError(error); }
        return log.ToString();
    }

    /// <summary>
    /// A mission as the mission scene holds it: two enemies, seven allies, the player and its start,
    /// the texts, and beside it the score, the HUD with its finish panel and the ads.
    /// </summary>
    protected static Mission BuildMission(GameObject holder, float time)
    {
        var mission = holder.AddComponent<Mission>();
        mission.time = time;
        mission.textMission = "Stop the deal";
        mission.Target = "two dealers";
        mission.position1 = Make("start").transform;
        mission.position1.position = new Vector3(4, 0, 9);
        mission.playerposition = Make("player").transform;
        mission.damageManager = mission.playerposition.gameObject.AddComponent<DamageManager>();
        mission.timeSound = Add<AudioSource>("timeSound");
        mission.city1 = Make("city1", false);
        mission.city2 = Make("city2");
        mission.activeCity2 = false;
        mission.envirenement = Make("environment", false);
        mission.misionText = Add<Text>("misionText");
        mission.textTarget = Add<Text>("textTarget");
        mission.timeText = Add<Text>("timeText");
        mission.gameOverText = Add<Text>("gameOverText");
        mission.enemy = Enemy("enemy");
        mission.enemy1 = Enemy("enemy1");
        for (int i = 0; i < 7; i++)
            typeof(Mission).GetField(i == 0 ? "ally" : "ally" + i).SetValue(mission, Make("ally" + i, false));
        Add<ScoreManager>("score");
        Add<PlayerHUD>("hud").finishPanel = Make("finish", false);
        Add<AdManager>("ads");
        return mission;
    }
}
