/*
 * Drives one Mission frame by frame through a timed round that runs out, an untimed round won by
 * destroying every enemy, losses through the trigger zone and a destroyed ally, and the finish
 * panel that pays the score and loads its scene. Outcomes are read from texts, the player's hp,
 * the sound, PlayerPrefs and the logged interstitial requests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class MissionTests : Play
{
    [Fact]
    public void TimedMissionStartsTurnsRedAndLoopsUnderTenAndFailsAtZero()
    {
        var mission = BuildMission(Make("mission"), 12);
        // The first frame, before startMission, already moves the player to the start point, shows
        // city1 only and fills the texts; enemies, allies and the environment stay hidden.
        Frames(1, 1);
        Assert.Equal(new Vector3(4, 0, 9), mission.playerposition.position);
        Assert.Equal((true, false), (mission.city1.active, mission.city2.active));
        Assert.Equal(("Stop the deal", "two dealers", "12.00"), (mission.misionText.text, mission.textTarget.text, mission.timeText.text));
        Assert.False(mission.enemy.active || mission.ally.active || mission.envirenement.active);

        mission.startMission();
        Assert.True(mission.enemy.active && mission.enemy1.active && mission.ally.active && mission.ally6.active && mission.envirenement.active);
        // The shown time drops by 1.00 per Frames(1, 1) call, from 12.00 to 11.00. At the next
        // call the text turns red and the sound starts looping.
        Frames(1, 1);
        Assert.Equal("11.00", mission.timeText.text);
        Assert.NotEqual(Color.red, mission.timeText.color);
        Assert.False(mission.timeSound.loop);
        Frames(1, 1);
        Assert.Equal(Color.red, mission.timeText.color);
        Assert.True(mission.timeSound.loop && mission.timeSound.isPlaying);
        Assert.Equal(100, mission.damageManager.hp);

        // Ten more calls run the time out: hp becomes 0, the message shows, the sound stops and
        // the log holds an interstitial request.
        var log = Log(() => Frames(10, 1));
        Assert.Equal(("Time is finished !!", 0, false), (mission.gameOverText.text, mission.damageManager.hp, mission.timeSound.isPlaying));
        Assert.Contains("interstitial", log);
    }

    [Fact]
    public void KillingEveryEnemyRaisesTheUnlocksPaysOnceAndShowsTheFinishPanel()
    {
        foreach (var (key, value) in new[] { ("level", 5), ("coinPlayer", 100), ("gems", 3), ("bestDistancePlayer", 50) })
            PlayerPrefs.SetInt(key, value);
        var mission = BuildMission(Make("mission"), 0);
        (mission.missionUnlock, mission.privateUnlock, mission.moneyUnlock, mission.bankUnlock, mission.coin, mission.gem) = (3, 2, 1, 4, 25, 2);
        var score = Object.FindObjectOfType<ScoreManager>();
        (score.Score, score.BestDistance) = (40, 80.6f);
        Frames(1);
        // With time 0, no time is shown and startMission leaves the timer off.
        Assert.Equal("", mission.timeText.text);
        mission.startMission();
        Assert.False(mission.timeActive);

        // Destroy takes effect at the end of the first frame, so Frames(2) lets the mission see
        // one enemy gone; with enemy1 still alive, nothing is paid.
        Object.Destroy(mission.enemy);
        Frames(2);
        Assert.Equal(100, PlayerPrefs.GetInt("coinPlayer"));
        Object.Destroy(mission.enemy1);
        Frames(3);
        // Lower unlock values don't lower stored ones: missionUnlock 3 leaves level at 5, while
        // the unset keys take 2, 1 and 4.
        Assert.Equal((5, 2, 1, 4), (PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("privateUnlock"), PlayerPrefs.GetInt("moneyUnlock"), PlayerPrefs.GetInt("bankUnlock")));
        // Paid once, though three frames follow the win: coins 100 + 25 + 40 score = 165, gems 3 +
        // 2 = 5, and best distance 80.6, cut to 80, replaces 50.
        Assert.Equal((165, 5, 80), (PlayerPrefs.GetInt("coinPlayer"), PlayerPrefs.GetInt("gems"), PlayerPrefs.GetInt("bestDistancePlayer")));
        Assert.True(Object.FindObjectOfType<PlayerHUD>().finishPanel.active);
    }

    [Fact]
    public void AKilledAllyOrAnEnemyInTheZoneLosesTheMission()
    {
        var mission = BuildMission(Make("mission"), 30);
        mission.ally6 = null;
        var zone = Add<OnTrigger>("zone");
        Frames(1);
        mission.startMission();
        // SendMessage runs OnTriggerStay at once. The untagged "car" collider changes nothing,
        // while an enemy's collider loses the mission immediately.
        zone.gameObject.SendMessage("OnTriggerStay", Add<Collider>("car"));
        Assert.Equal(100, mission.damageManager.hp);
        zone.gameObject.SendMessage("OnTriggerStay", mission.enemy.GetComponent<Collider>());
        Assert.Equal(("you lose target !!", 0, false), (mission.gameOverText.text, mission.damageManager.hp, mission.timeActive));

        // hp is reset so the loss from the destroyed ally can be seen; Assert.Single then requires
        // exactly one interstitial request in the three frames.
        mission.damageManager.hp = 100;
        Object.Destroy(mission.ally3);
        var log = Log(() => Frames(3));
        Assert.Equal(("you kill false target !!", 0), (mission.gameOverText.text, mission.damageManager.hp));
        Assert.Single(log.Split('\n'), line => line.Contains("interstitial"));
    }

    /// <summary>
    /// A distance of 120.7 beats the stored 90 and is stored as 120; 70 does not, so 90 stays.
    /// Coins go 500 + 60 = 560 in both cases.
    /// </summary>
    [Theory]
    [InlineData(120.7f, 120)]
    [InlineData(70f, 90)]
    public void FinishPanelListsTheRoundAndItsButtonPaysTheScoreAndLoadsItsScene(float distance, int best)
    {
        foreach (var (key, value) in new[] { ("coinPlayer", 500), ("gems", 4), ("bestDistancePlayer", 90) })
            PlayerPrefs.SetInt(key, value);
        var score = Add<ScoreManager>("score");
        (score.Score, score.BestDistance) = (60, distance);
        var panel = Wire(Add<PanelFinishMission>("finish", false));
        panel.sceaneNumber = 2;
        var loaded = false;
        SceneManager.Register(2, () => loaded = true);
        Frames(1);
        // The panel is hidden, so it gets no Start or Update, and its texts stay empty until it is
        // shown.
        Assert.Equal("", panel.coinPlayerText.text);

        panel.gameObject.SetActive(true);
        Frames(1);
        Assert.Equal(new[] { "500", "4", "90", "60", ((int)distance).ToString() },
            new[] { panel.coinPlayerText.text, panel.gemsText.text, panel.bestDistancePlayerText.text, panel.MissionReward.text, panel.BestDistonseText.text });
        panel.Exuction();
        Frames(1);
        Assert.Equal((560, best), (PlayerPrefs.GetInt("coinPlayer"), PlayerPrefs.GetInt("bestDistancePlayer")));
        Assert.True(loaded);
        // The load of scene 2 unloaded every object, so the destroyed panel converts to false; the
        // registered builder only sets loaded and builds nothing.
        Assert.False(panel);
    }
}
