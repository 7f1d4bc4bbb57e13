/*
 * Tests menu, upgrade and results-screen scripts by building their GameObjects in code, running
 * Loop frames and calling MadSprite tap and hover callbacks directly. Each test then checks the
 * loaded scene, MadText texts or profile values. Upgrade tests give stars through Star_n level
 * properties and count spending in the UpgradesUsed profile float.
 */
using System;
using MadLevelManager;
using UnityEngine;
using Xunit;

public class MenuTests : Host
{
    [Fact]
    public void IntroLoadsLevelSelectAfterFiveSeconds()
    {
        Application.LoadLevel("intro");
        Add<introLoad>();
        // 245 frames of 0.02 s reach 4.9 s and leave intro loaded. Ten more reach 5.1 s, by which
        // time the scene has changed.
        Loop.Frame(0.02f, 245);
        Assert.Equal("intro", Application.loadedLevelName);
        Loop.Frame(0.02f, 10);
        Assert.Equal("Level Select Scene", Application.loadedLevelName);
    }

    /// <summary>
    /// Scale after hover enter and after exit: codex gives 1 then 0.8, and the wormhole unlock
    /// button gives 0.5 then 0.3.
    /// </summary>
    [Theory]
    [InlineData(typeof(loadCodex), "codex", 1f, 0.8f)]
    [InlineData(typeof(loadWormholeUnlocks), "LevelPack1", 0.5f, 0.3f)]
    public void SceneButtonLoadsItsSceneAndScalesOnHover(Type script, string scene, float enter, float exit)
    {
        // The script is attached by its type, and one frame starts it before any hover or tap
        // callback fires.
        MadSprite button = Add<MadSprite>();
        AddScript(button.gameObject, script);
        Loop.Frame();
        button.onMouseEnter(button);
        Assert.Equal(enter, button.transform.localScale.x);
        button.onMouseExit(button);
        Assert.Equal(exit, button.transform.localScale.x);
        Tap(button);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void NextLevelLoadsTheFollowingLevelAndNothingAfterTheLast()
    {
        Application.LoadLevel("level1");
        Tap(Button<loadNextLevel>());
        Assert.Equal("level2", Application.loadedLevelName);

        // wormhole3 is the last level, so tapping leaves it loaded.
        Application.LoadLevel("wormhole3");
        Tap(Button<loadNextLevel>());
        Assert.Equal("wormhole3", Application.loadedLevelName);
    }

    [Fact]
    public void ResetButtonClearsTheProfileAndLoadsLevelSelect()
    {
        Application.LoadLevel("level1");
        MadLevelProfile.SetProfileFloat("UpgradesUsed", 3);
        // Tapping from level1 clears UpgradesUsed and loads Level Select Scene rather than level1
        // again.
        Tap(Button<ResetProfileScript>());
        Assert.Equal(0, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.Equal("Level Select Scene", Application.loadedLevelName);
    }

    [Fact]
    public void RKeyResetsAndReloadsOnlyWithResetOnRKey()
    {
        Application.LoadLevel("level1");
        MadLevelProfile.SetProfileFloat("UpgradesUsed", 3);
        ResetProfileScript script = Add<ResetProfileScript>();
        // Without resetOnRKey, a held R changes nothing and the script's object still exists.
        Input.Hold(KeyCode.R);
        Loop.Frame();
        Assert.Equal(3, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.True(script);

        script.resetOnRKey = true;
        // R is released and held again so the next frame sees it go down anew. That clears the
        // profile, destroys the object and loads the current scene, level1, again.
        Input.Release(KeyCode.R);
        Input.Hold(KeyCode.R);
        Loop.Frame();
        Assert.Equal(0, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.False(script);
        Assert.Equal("level1", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeQuitsAndOtherKeysDoNot()
    {
        Add<exitGame>();
        Input.Hold(KeyCode.Space);
        Loop.Frame();
        Assert.False(Application.hasQuit);
        // Space held did nothing, and Escape alone quits.
        Input.Hold(KeyCode.Escape);
        Loop.Frame();
        Assert.True(Application.hasQuit);
    }

    // An upgrade counter: a MadText under its plus MadSprite, beside a minus MadSprite.
    private static MadText Counter(Type script, out MadSprite plus, out MadSprite minus)
    {
        // The text sits under the plus sprite with the minus sprite beside it, and the script is
        // added only once both exist.
        plus = Add<MadSprite>("plus");
        MadText text = Add<MadText>("counter", plus.transform);
        minus = Add<MadSprite>("minus", plus.transform);
        AddScript(text.gameObject, script);
        return text;
    }

    [Theory]
    [InlineData(typeof(addCameraExtend), "MainCameraUpgrade")]
    [InlineData(typeof(addFuel), "addFuel")]
    [InlineData(typeof(speedBoost), "speedboost")]
    public void UpgradeCounterSpendsAndReturnsStars(Type script, string key)
    {
        Stars("level1", 3);
        MadLevelProfile.SetProfileFloat(key, 1);
        MadLevelProfile.SetProfileFloat("UpgradesUsed", 1);
        MadText label = Label("isUpgrade");
        MadSprite plus, minus;
        MadText counter = Counter(script, out plus, out minus);
        // The upgrade's own key was set to 1, and the counter shows that value after the first
        // frame.
        Loop.Frame();
        Assert.Equal("1", counter.text);

        // With three level1 stars and one used, a plus tap raises UpgradesUsed and the counter to
        // 2, leaving the isUpgrade label at 3 - 2 = 1. A minus tap undoes both.
        Tap(plus);
        Assert.Equal(2, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.Equal("2", counter.text);
        Assert.Equal("1", label.text);
        Tap(minus);
        Assert.Equal(1, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.Equal("1", counter.text);
        Assert.Equal("2", label.text);

        // More spent than this group's stars: nothing more is bought.
        MadLevelProfile.SetProfileFloat("UpgradesUsed", 4);
        Tap(plus);
        Assert.Equal(4, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
    }

    [Fact]
    public void StarPoolIsSharedAndBounded()
    {
        Stars("level1", 1);
        Stars("wormhole1", 3);
        Label("isUpgrade");
        MadSprite fuelPlus, fuelMinus, speedPlus, speedMinus;
        MadText fuel = Counter(typeof(addFuel), out fuelPlus, out fuelMinus);
        MadText speed = Counter(typeof(speedBoost), out speedPlus, out speedMinus);
        Loop.Frame();

        // One star in this group: the wormhole group's stars are not spent here.
        Tap(fuelPlus);
        Tap(fuelPlus);
        Tap(speedPlus);
        // Of the three plus taps, only the first fuel tap buys anything: UpgradesUsed ends at 1,
        // fuel at 1 and speed at 0.
        Assert.Equal(1, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.Equal("1", fuel.text);
        Assert.Equal("0", speed.text);
        // A counter reading "0" gives nothing back, even with stars spent elsewhere.
        Tap(speedMinus);
        Assert.Equal(1, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        // None spent: nothing to give back, whatever the counter reads.
        MadLevelProfile.SetProfileFloat("UpgradesUsed", 0);
        Tap(fuelMinus);
        Assert.Equal(0, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.Equal("1", fuel.text);
    }

    [Fact]
    public void UpgradeMenuLabelSetsSpeedBoostWhileStarsAreLeft()
    {
        Stars("level1", 3);
        MadLevelProfile.SetProfileFloat("UpgradesUsed", 2);
        MadText label = Label("isUpgrade");
        MadText menu = Add<MadText>();
        menu.gameObject.AddComponent<upgradeMenuStats>();
        Loop.Frame();
        Assert.Equal("Speed Boost: 0", menu.text);
        // With three stars and two used, one tap raises UpgradesUsed to 3 and speedboost from 0 to
        // 3. The label follows speedboost, and isUpgrade reads 0.
        Tap(menu);
        Assert.Equal(3, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.Equal(3, MadLevelProfile.GetProfileFloat("speedboost"));
        Assert.Equal("Speed Boost: 3", menu.text);
        Assert.Equal("0", label.text);

        // With four used against three stars, a tap changes nothing.
        MadLevelProfile.SetProfileFloat("UpgradesUsed", 4);
        Tap(menu);
        Assert.Equal(4, MadLevelProfile.GetProfileFloat("UpgradesUsed"));
        Assert.Equal("Speed Boost: 3", menu.text);
    }

    [Fact]
    public void NewUpgradesNoticeComparesAllLevelsStarsWithUpgradesUsed()
    {
        // Stars from both level1 and wormhole1 count here, two in all. Three used sets the notice
        // text, while two used leaves the text it already had.
        Stars("level1", 1);
        Stars("wormhole1", 1);
        MadLevelProfile.SetProfileFloat("UpgradesUsed", 3);
        MadText notice = Add<MadText>();
        notice.gameObject.AddComponent<newUpgrades>();
        Loop.Frame();
        Assert.Equal("^ New Upgrades!", notice.text);

        MadLevelProfile.SetProfileFloat("UpgradesUsed", 2);
        notice = Add<MadText>();
        notice.text = "upgrades";
        notice.gameObject.AddComponent<newUpgrades>();
        Loop.Frame();
        Assert.Equal("upgrades", notice.text);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void ResultsScreenShowsOneStarPerStarEarned(int stars)
    {
        // The stars of the level named by LastLevelCompleted decide which StarGUI objects stay
        // active: with 2 stars, StarGUI1 and StarGUI2 are active and StarGUI3 is not.
        Stars("level2", stars);
        MadLevelProfile.SetProfileString("LastLevelCompleted", "level2");
        GameObject[] starGUI = new GameObject[3];
        for (int i = 0; i < 3; i++) starGUI[i] = Label("StarGUI" + (i + 1)).gameObject;
        Add<performanceSceneStats>();
        Loop.Frame();
        for (int i = 0; i < 3; i++) Assert.Equal(i < stars, starGUI[i].activeSelf);
    }

    [Fact]
    public void RecordTimesShowSecondsWithTwoPaddedDecimals()
    {
        // 12.5 shows as 12.50 and 3.04 as 3.04, each with two decimals padded with zeros. The fail
        // text reads the Pre RecordTime level float.
        MadLevelProfile.SetProfileString("LastLevelCompleted", "level1");
        MadLevelProfile.SetLevelFloat("level1", "RecordTime", 12.5f);
        MadLevelProfile.SetLevelFloat("level1", "Pre RecordTime", 3.04f);
        MadText total = Add<MadText>();
        total.gameObject.AddComponent<showRecordTimeTotal>();
        MadText fail = Add<MadText>();
        fail.gameObject.AddComponent<showRecordTimeFail>();
        Loop.Frame();
        Assert.Equal("12.50", total.text);
        Assert.Equal("3.04", fail.text);
    }
}
