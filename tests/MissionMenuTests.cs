/*
 * Checks the menu scripts against stored PlayerPrefs. panelManager picks the shown panel and tabs
 * from stored indexes, enables each button group by its own key, and writes the active choices
 * back. ManagerMission shows and starts the stored or unlocked slot, and showingGun mirrors each
 * gun's shown state onto its preview.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class MissionMenuTests : Play
{
    static bool[] Active(GameObject[] objects) => objects.Select(o => o.active).ToArray();

    static bool[] Enabled(Button[] buttons) => buttons.Select(b => b.interactable).ToArray();

    [Fact]
    public void StoredIndexesChooseWhatShowsAndEachButtonGroupFollowsItsOwnProgress()
    {
        // Stored index 1 selects panel[1], GangMission[1] and StreetWar[1]; Private has no key, so
        // it falls back to tab 0.
        foreach (var (key, value) in new[] { ("panel", 1), ("GangMission", 1), ("StreetWar", 1), ("level", 1), ("moneyUnlock", 1), ("trumpMask", 1), ("KLA", 1) })
            PlayerPrefs.SetInt(key, value);
        var menu = MissionMenu();
        Frames(1);
        Assert.Equal(new[] { false, true, false }, Active(menu.panel));
        Assert.Equal(new[] { false, true }, Active(menu.GangMission));
        Assert.Equal(new[] { true, false }, Active(menu.Private));
        Assert.Equal(new[] { false, true }, Active(menu.StreetWar));
        // Level 1 enables two gang buttons and KLA 1 enables two street-war buttons. Without
        // tigerMask no private button is enabled, and with bankUnlock unset only the first bank
        // button is.
        Assert.Equal(new[] { true, true, false }, Enabled(menu.GangMissionButton));
        Assert.Equal(new[] { false, false, false }, Enabled(menu.PrivateButton));
        Assert.Equal(new[] { true, true, false }, Enabled(menu.StreetWarButton));
        Assert.Equal(new[] { true, false, false }, Enabled(menu.bankMission));

        PlayerPrefs.SetInt("tigerMask", 1);
        PlayerPrefs.SetInt("KLA", 0);
        PlayerPrefs.SetInt("bankUnlock", 2);
        // The next frame stores this hand-made switch under "panel" and "StreetWar".
        menu.panel[1].SetActive(false);
        menu.panel[2].SetActive(true);
        menu.StreetWar[1].SetActive(false);
        menu.StreetWar[0].SetActive(true);
        Frames(1);
        Assert.Equal((2, 0), (PlayerPrefs.GetInt("panel"), PlayerPrefs.GetInt("StreetWar")));
        // tigerMask 1 enables the first private button, KLA 0 disables every street-war button,
        // and bankUnlock 2 enables all three bank buttons.
        Assert.Equal(new[] { true, false, false }, Enabled(menu.PrivateButton));
        Assert.Equal(new[] { false, false, false }, Enabled(menu.StreetWarButton));
        Assert.Equal(new[] { true, true, true }, Enabled(menu.bankMission));

        menu.MissionScene(5);
        Assert.Equal(5, PlayerPrefs.GetInt("mision"));
    }

    /// <summary>
    /// Wires 21 hidden slots the way BuildMission in Program does: slot0 under "mision" and slotN
    /// under "misionN".
    /// </summary>
    ManagerMission BuildChooser(out GameObject[] slots)
    {
        var chooser = Add<ManagerMission>("missions");
        slots = Enumerable.Range(0, 21).Select(i => Make("slot" + i, false)).ToArray();
        for (int i = 0; i < 21; i++)
            typeof(ManagerMission).GetField(i == 0 ? "mision" : "mision" + i).SetValue(chooser, slots[i]);
        return chooser;
    }

    [Fact]
    public void TheStoredMissionIsTheOneShownAndStarted()
    {
        PlayerPrefs.SetInt("mision", 3);
        var chooser = BuildChooser(out var slots);
        var mission = BuildMission(slots[3], 30);
        Frames(1);
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 21).Where(i => slots[i].active));
        chooser.strartMission();
        Assert.True(mission.timeActive);

        // Reset clears objects but not PlayerPrefs, so "mision" still holds 3; the unlock flag
        // makes missionUnluck 7 win and be stored over it.
        PlayerLoop.Reset();
        chooser = BuildChooser(out slots);
        chooser.unluck = true;
        chooser.missionUnluck = 7;
        Frames(1);
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 21).Where(i => slots[i].active));
        Assert.Equal(7, PlayerPrefs.GetInt("mision"));
    }

    [Fact]
    public void EachGunPreviewFollowsItsGun()
    {
        var preview = Add<showingGun>("preview");
        preview.gun1 = new[] { Make("gun0"), Make("gun1", false) };
        // Each preview starts opposite to its gun, so the first frame has to set it.
        preview.showGun1 = new[] { Make("show0", false), Make("show1") };
        Frames(1);
        Assert.Equal(new[] { true, false }, Active(preview.showGun1));
        preview.gun1[0].SetActive(false);
        preview.gun1[1].SetActive(true);
        Frames(1);
        Assert.Equal(new[] { false, true }, Active(preview.showGun1));
    }
}
