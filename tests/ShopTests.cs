/*
 * Shop tests launch the menu's Manager on PlayerPrefs and check its purse texts and the starting
 * values of a first launch. They also check purchases by coins or gems that hide the bought item's
 * button, the bonus grant, reset and quit. Launch resets only the player loop, so PlayerPrefs
 * written by one launch carry into the next within a test, and that is how a relaunch is played
 * out. Each check runs a frame after changing prefs or calling a shop action.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class ShopTests : Play
{
    /// <summary>
    /// The first five keys are weapons paid in coins and the last five are masks paid in gems, and
    /// the tests slice the array with Take(5) and Skip(5).
    /// </summary>
    static readonly string[] owned = { "M24Semi", "SMG", "KLA", "MK45", "Sniper", "weldMask", "tigerMask", "hokeyMask", "luchadorMask", "trumpMask" };

    Manager manager;

    /// <summary>
    /// Mask buttons are Manager fields named by the key itself, weapon buttons by "button" plus the
    /// key, in the same order as owned.
    /// </summary>
    GameObject[] Buttons => owned.Select(key => (GameObject)typeof(Manager).GetField(key.EndsWith("Mask") ? key : "button" + key).GetValue(manager)).ToArray();

    /// <summary>
    /// The menu scene's shop as a new launch finds it, its first frame not yet run.
    /// </summary>
    Manager Launch()
    {
        PlayerLoop.Reset();
        return manager = Wire(Add<Manager>("shop"));
    }

    string[] Shown => new[] { manager.coinText.text, manager.gemsText.text, manager.bestDistanceText.text };

    [Fact]
    public void FirstLaunchStoresTheStartingPurseAndALaterOneShowsWhatIsStoredAndOwned()
    {
        // Ownership flags set before a first launch are reset to 0, and every button stays shown.
        foreach (var key in owned)
            PlayerPrefs.SetInt(key, 1);
        Launch();
        Frames(1);
        Assert.Equal(new[] { "300", "2", "0" }, Shown);
        Assert.Equal((300, 2, 0), (PlayerPrefs.GetInt("coinPlayer"), PlayerPrefs.GetInt("gems"), PlayerPrefs.GetInt("bestDistancePlayer")));
        Assert.All(owned, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
        Assert.All(Buttons, button => Assert.True(button.active));

        foreach (var (key, value) in new[] { ("coinPlayer", 700), ("gems", 5), ("bestDistancePlayer", 80), ("SMG", 1), ("tigerMask", 1) })
            PlayerPrefs.SetInt(key, value);
        Launch();
        Frames(1);
        Assert.Equal(new[] { "700", "5", "80" }, Shown);
        // On the relaunch only the items stored as owned have their buttons hidden.
        Assert.Equal(new[] { "SMG", "tigerMask" }, owned.Where((key, i) => !Buttons[i].active));
    }

    [Fact]
    public void FirstLaunchStoresTheSceneBestDistanceAsTheIntItsReadersRead()
    {
        // Set before the first frame, the scene's distance of 40 is what the first launch stores
        // and shows.
        Launch().bestDistancePlayer = 40;
        Frames(1);
        Assert.Equal("40", manager.bestDistanceText.text);
    }

    [Fact]
    public void EachMaskCostsTenGemsAndIsRefusedForLess()
    {
        Launch();
        Frames(1);
        Buy("gems", manager.gemsText, (manager.Weld, 10), (manager.Tiger, 10), (manager.Hokey, 10), (manager.Luchador, 10), (manager.Trump, 10));
        Assert.Equal(owned.Skip(5), owned.Where(key => PlayerPrefs.GetInt(key) == 1));
    }

    [Fact]
    public void EachWeaponCostsItsPriceInCoinsAndIsRefusedForLess()
    {
        Launch();
        Frames(1);
        Buy("coinPlayer", manager.coinText, (manager.M24Semi, 2000), (manager.SMG, 2500), (manager.KLA, 3000), (manager.MK45, 4000), (manager.Sniper, 5000));
        Assert.Equal(owned.Take(5), owned.Where(key => PlayerPrefs.GetInt(key) == 1));
    }

    /// <summary>
    /// For each item in turn: one short of its price changes nothing; just its price buys it and hides
    /// its button.
    /// </summary>
    void Buy(string purse, Text shown, params (Action buy, int price)[] items)
    {
        foreach (var (buy, price) in items)
        {
            var before = Buttons.Count(button => button.active);
            // With one coin or gem short, the purchase must leave both the purse and the count of
            // shown buttons unchanged.
            PlayerPrefs.SetInt(purse, price - 1);
            Frames(1);
            buy();
            Frames(1);
            Assert.Equal((price - 1, before), (PlayerPrefs.GetInt(purse), Buttons.Count(button => button.active)));
            PlayerPrefs.SetInt(purse, price);
            Frames(1);
            buy();
            Frames(1);
            // At exactly the price the purse drops to 0, its text reads "0" and one more button is
            // hidden.
            Assert.Equal((0, "0", before - 1), (PlayerPrefs.GetInt(purse), shown.text, Buttons.Count(button => button.active)));
        }
    }

    [Fact]
    public void Add3000GivesThreeThousandCoinsAndTenGems()
    {
        Launch();
        Frames(1);
        manager.Add3000();
        Frames(1);
        // The totals are 300 + 3000 coins and 2 + 10 gems from the starting purse.
        Assert.Equal(new[] { "3300", "12", "0" }, Shown);
        Assert.Equal((3300, 12), (PlayerPrefs.GetInt("coinPlayer"), PlayerPrefs.GetInt("gems")));
    }

    [Fact]
    public void AfterDeleteAllTheNextLaunchIsAFirstLaunch()
    {
        foreach (var (key, value) in new[] { ("VariableTest", 1), ("coinPlayer", 9000), ("gems", 40), ("SMG", 1) })
            PlayerPrefs.SetInt(key, value);
        Launch();
        Frames(1);
        manager.DeleteAll();
        Launch();
        Frames(1);
        Assert.Equal(new[] { "300", "2", "0" }, Shown);
        Assert.All(Buttons, button => Assert.True(button.active));
    }

    [Fact]
    public void QuitAppStopsThePlayer()
    {
        Launch();
        Frames(1);
        manager.QuitApp();
        Assert.False(Application.isPlaying);
    }
}
