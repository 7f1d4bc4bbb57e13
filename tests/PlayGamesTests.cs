/*
 * Tests Play Games sign-in, achievement and leaderboard reporting, and wormhole jumps against
 * PlayGamesPlatform. Its Instance records reported progress, reported scores and shown screens,
 * and its static signInFails flag makes sign-in fail. Each test builds objects through the Host
 * helpers, advances frames with Loop, and reads results back from MadLevelProfile and those
 * records. Sign-in must come first for anything to be recorded, which is why most tests call
 * SignIn before acting. The wormhole tests load a scene before each Jump, so the jump sees the
 * intended current group.
 */
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using MadLevelManager;
using UnityEngine;
using Xunit;

public class PlayGamesTests : Host
{
    /// <summary>
    /// Returns the ids of all reported progress, failing the test unless every report was a full
    /// 100, so callers only need to check which ids appeared.
    /// </summary>
    private static List<string> Progress()
    {
        Assert.All(PlayGamesPlatform.Instance.progressReported, p => Assert.Equal(100, p.Value));
        return PlayGamesPlatform.Instance.progressReported.Select(p => p.Key).ToList();
    }

    /// <summary>
    /// Adds the auto sign-in component and runs one frame, so its start-up sign-in has happened
    /// before the test goes on.
    /// </summary>
    private static void SignIn()
    {
        Add<GPservice2>();
        Loop.Frame();
    }

    [Fact]
    public void SignInButtonSignsInAndALaterLaunchSignsInAtStart()
    {
        MadSprite button = Button<GPservice>();
        Assert.False(Social.localUser.authenticated);
        // Hovering scales the button from 2 down to 1.8, and leaving restores 2.
        button.onMouseEnter(button);
        Assert.Equal(1.8f, button.transform.localScale.x);
        button.onMouseExit(button);
        Assert.Equal(2f, button.transform.localScale.x);
        Tap(button);
        Assert.True(Social.localUser.authenticated);
        Assert.False(button.visible);
        // The stored gplay flag is the state a later launch finds.
        Assert.True(MadLevelProfile.GetProfileBoolean("gplay"));

        // Resetting the loop and reloading the scene stands for a later launch: the user is still
        // authenticated and the button starts hidden.
        Loop.Reset();
        Application.LoadLevel("Level Select Scene");
        button = Button<GPservice>();
        Assert.True(Social.localUser.authenticated);
        Assert.False(button.visible);
    }

    [Fact]
    public void FailedSignInStoresNothingAndKeepsTheButton()
    {
        PlayGamesPlatform.signInFails = true;
        MadSprite button = Button<GPservice>();
        // Console captures what the tap logs. A failed sign-in logs the failure, leaves the gplay
        // flag false and keeps the button visible.
        Assert.Contains("Login failed", Console(() => Tap(button)));
        Assert.False(Social.localUser.authenticated);
        Assert.True(button.visible);
        Assert.False(MadLevelProfile.GetProfileBoolean("gplay"));
    }

    [Fact]
    public void AutoSignInSignsInAtStart()
    {
        SignIn();
        Assert.True(Social.localUser.authenticated);
    }

    [Fact]
    public void AchievementAndLeaderboardButtonsShowTheirScreens()
    {
        SignIn();
        Tap(Button<showAchievementsUI>());
        Tap(Button<showLeaderboardsUI>());
        // The achievements screen is recorded as the literal "achievements" and the leaderboard
        // screen by its GPGId id, in tap order.
        Assert.Equal(new[] { "achievements", GPGId.leaderboard_wormhole_spree_records }, PlayGamesPlatform.Instance.shown);
    }

    [Fact]
    public void AchievementsMetAreReportedAfterEachLoad()
    {
        // Seeds counters that the manager resets at start: after sign-in the transition and
        // failure counts are 0, showtheAd is cleared and FirstSessionAd is set.
        MadLevelProfile.SetProfileFloat("CurrentTransitions", 2);
        MadLevelProfile.SetProfileInteger("GameTransitionsFailed", 4);
        MadLevelProfile.SetProfileBoolean("showtheAd", true);
        Add<achieveManager>();
        SignIn();
        Assert.True(MadLevelProfile.GetProfileBoolean("FirstSessionAd"));
        Assert.Equal(0, MadLevelProfile.GetProfileFloat("CurrentTransitions"));
        Assert.Equal(0, MadLevelProfile.GetProfileInteger("GameTransitionsFailed"));
        Assert.False(MadLevelProfile.GetProfileBoolean("showtheAd"));

        // Two stars on level1, three on wormhole1 and a wormhole count of 10 meet the first-level,
        // first-wormhole and 10-wormhole achievements but not the 25 one, checked when the next
        // level loads.
        Stars("level1", 2);
        Stars("wormhole1", 3);
        MadLevelProfile.SetProfileFloat("WormHoleCount", 10);
        MadLevel.LoadLevelByName("level2");
        List<string> progress = Progress();
        Assert.Contains("ACHIEVEMENT_ID_FIRST_WORMHOLE", progress);
        Assert.Contains("ACHIEVEMENT_ID_WORMHOLE_FINISH_10", progress);
        Assert.Contains("ACHIEVEMENT_ID_FIRST_LEVEL_COMPLETE", progress);
        Assert.DoesNotContain("ACHIEVEMENT_ID_WORMHOLE_FINISH_25", progress);
        // The stars leaderboard receives 2 rather than 5, so the wormhole1 stars are left out of
        // the total, and TotalStarsLastEvent keeps the value sent.
        Assert.Equal(new KeyValuePair<string, long>("LEADERBOARD_ID_STARS_COLLECTED", 2), Assert.Single(PlayGamesPlatform.Instance.scoresReported));
        Assert.Equal(2, MadLevelProfile.GetProfileInteger("TotalStarsLastEvent"));
    }

    [Fact]
    public void NothingIsReportedWhenSignedOut()
    {
        // With sign-in failing, the same conditions as the test above report neither progress nor
        // scores.
        PlayGamesPlatform.signInFails = true;
        Add<achieveManager>();
        SignIn();
        Stars("level1", 2);
        MadLevelProfile.SetProfileFloat("WormHoleCount", 10);
        MadLevel.LoadLevelByName("level2");
        Assert.Empty(PlayGamesPlatform.Instance.progressReported);
        Assert.Empty(PlayGamesPlatform.Instance.scoresReported);
    }

    // A wormhole in the current scene that a collider with the tag enters.
    private static wormhole Jump(string tag = "Player")
    {
        // The collider is added and a frame runs before the trigger, so the wormhole is set up
        // with the collider that a jump later disables.
        wormhole hole = Add<wormhole>();
        hole.gameObject.AddComponent<CircleCollider2D>();
        Loop.Frame();
        GameObject ship = new GameObject("ship");
        ship.tag = tag;
        // The trigger is delivered with SendMessage and a bare Collider2D on the tagged ship, not
        // through physics.
        hole.gameObject.SendMessage("OnTriggerEnter2D", ship.AddComponent<Collider2D>());
        return hole;
    }

    [Fact]
    public void WormholeJumpCountsTheSpreeAndLoadsAWormholeLevel()
    {
        SignIn();
        Application.LoadLevel("wormhole2");
        wormhole hole = Jump();
        // One jump disables the trigger, slows time to 0.1, counts one transition, reports the
        // into-the-wormhole achievement, raises spree and record to 1, sends 1 to the spree
        // leaderboard and moves to the WormHole group.
        Assert.False(hole.GetComponent<CircleCollider2D>().enabled);
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Equal(1, MadLevelProfile.GetProfileInteger("GameTransitions"));
        Assert.Equal(new[] { GPGId.achievement_into_the_wormhole }, Progress());
        Assert.Equal(1, MadLevelProfile.GetProfileFloat("CurrentWormHoleSpree"));
        Assert.Equal(1, MadLevelProfile.GetProfileFloat("wormholeRecord"));
        Assert.Equal(new KeyValuePair<string, long>(GPGId.leaderboard_wormhole_spree_records, 1), Assert.Single(PlayGamesPlatform.Instance.scoresReported));
        Assert.Equal("WormHole", MadLevel.currentGroupName);
    }

    [Fact]
    public void SpreeRecordIsSavedAndSentOnlyAboveTheOldOne()
    {
        SignIn();
        Application.LoadLevel("wormhole1");
        // Spree 1 with record 5: the jump makes the spree 2, which is below the record, so neither
        // the record nor the leaderboard changes.
        MadLevelProfile.SetProfileFloat("CurrentWormHoleSpree", 1);
        MadLevelProfile.SetProfileFloat("wormholeRecord", 5);
        Jump();
        Assert.Equal(2, MadLevelProfile.GetProfileFloat("CurrentWormHoleSpree"));
        Assert.Equal(5, MadLevelProfile.GetProfileFloat("wormholeRecord"));
        Assert.Empty(PlayGamesPlatform.Instance.scoresReported);
    }

    [Fact]
    public void SpreeOfJumpsUnlocksTheSpreeAchievements()
    {
        Add<achieveManager>();
        SignIn();
        Application.LoadLevel("wormhole1");
        // Five jumps in a row inside the wormhole group raise the spree to 5, enough for the
        // spree-5 achievement.
        for (int i = 0; i < 5; i++) Jump();
        Assert.Contains("ACHIEVEMENT_ID_WORMHOLE_SPREE_5", Progress());
    }

    [Fact]
    public void JumpFromOutsideTheWormholeGroupCountsNoSpree()
    {
        // level1 is outside the WormHole group, so the jump counts a transition but leaves the
        // spree at 0, yet still lands in the WormHole group.
        Application.LoadLevel("level1");
        Jump();
        Assert.Equal(1, MadLevelProfile.GetProfileInteger("GameTransitions"));
        Assert.Equal(0, MadLevelProfile.GetProfileFloat("CurrentWormHoleSpree"));
        Assert.Equal("WormHole", MadLevel.currentGroupName);
    }

    [Fact]
    public void OnlyThePlayerTriggersAJump()
    {
        Application.LoadLevel("level1");
        // An Enemy tag leaves the collider on, counts no transition and stays on level1.
        wormhole hole = Jump("Enemy");
        Assert.True(hole.GetComponent<CircleCollider2D>().enabled);
        Assert.Equal(0, MadLevelProfile.GetProfileInteger("GameTransitions"));
        Assert.Equal("level1", Application.loadedLevelName);
    }

    [Fact]
    public void WormholeLevelIsDrawnFromOneToTheGroupsCount()
    {
        // A hundred jumps must land on each of wormhole1 to wormhole3 and nothing else, showing
        // the draw runs from one to the group's count inclusive. With three levels, missing one by
        // chance is negligible.
        HashSet<string> loaded = new HashSet<string>();
        for (int i = 0; i < 100; i++)
        {
            Application.LoadLevel("level1");
            Jump();
            loaded.Add(Application.loadedLevelName);
        }
        Assert.Equal(new[] { "wormhole1", "wormhole2", "wormhole3" }, loaded.OrderBy(n => n));
    }
}
