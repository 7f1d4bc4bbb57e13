/*
 * Checks when showAd shows an ad and when poprate opens the rate dialog. Each test writes profile
 * keys, adds the component, runs one Loop frame and reads the ad count, the profile or
 * MobileNativeRateUs.open. Host gives each test a new launch with an empty profile, so counters
 * never carry over between tests.
 */
using MadLevelManager;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsRateTests : Host
{
    /// <summary>
    /// Three transitions alone or seven failed ones alone give one ad. Two and six together give
    /// none, and a paid profile gives none even at three and seven.
    /// </summary>
    [Theory]
    [InlineData(false, 3, 0, 1)]
    [InlineData(false, 0, 7, 1)]
    [InlineData(false, 2, 6, 0)]
    [InlineData(true, 3, 7, 0)]
    public void AdFollowsTheTransitionCountersUnlessPaid(bool paid, int transitions, int failed, int ads)
    {
        // With FirstSessionAd already true, only PaidForApp and the two counters vary between
        // cases.
        MadLevelProfile.SetProfileBoolean("FirstSessionAd", true);
        MadLevelProfile.SetProfileBoolean("PaidForApp", paid);
        MadLevelProfile.SetProfileInteger("GameTransitions", transitions);
        MadLevelProfile.SetProfileInteger("GameTransitionsFailed", failed);
        Add<showAd>();
        Loop.Frame();
        Assert.Equal(ads, Advertisement.shownCount);
        // After an ad both counters are back at zero. Without one they are left unchecked.
        if (ads == 0) return;
        Assert.Equal(0, MadLevelProfile.GetProfileInteger("GameTransitions"));
        Assert.Equal(0, MadLevelProfile.GetProfileInteger("GameTransitionsFailed"));
    }

    [Fact]
    public void OnceASessionAdWaitsPastLevelOneThenShowsOnce()
    {
        MadLevelProfile.SetProfileString("LastLevelCompleted", "level1");
        Add<showAd>();
        Loop.Frame();
        Assert.Equal(0, Advertisement.shownCount);

        MadLevelProfile.SetProfileString("LastLevelCompleted", "level2");
        // Two showAd components in the same frame still show only one ad.
        Add<showAd>();
        Add<showAd>();
        Loop.Frame();
        Assert.Equal(1, Advertisement.shownCount);
        Assert.True(MadLevelProfile.GetProfileBoolean("showtheAd"));
        Assert.True(MadLevelProfile.GetProfileBoolean("FirstSessionAd"));
    }

    // A menu load in a new launch: the dialog it opened, if any.
    private static MobileNativeRateUs MenuLoad()
    {
        // Only the loop is reset, not the profile, so MenuLoads and CrashedTotal carry over from
        // one call to the next.
        Loop.Reset();
        Add<poprate>();
        Loop.Frame();
        return MobileNativeRateUs.open;
    }

    [Fact]
    public void RatePromptOpensAfterEightMenuLoadsWithTheStoreAddress()
    {
        Application.bundleIdentifier = "com.example.space";
        MadLevelProfile.SetProfileFloat("CrashedTotal", 6);
        // With CrashedTotal at 6, the first eight loads open nothing and the ninth does, setting
        // MenuLoads back to 0.
        for (int i = 0; i < 8; i++) Assert.Null(MenuLoad());
        MobileNativeRateUs dialog = MenuLoad();
        Assert.Equal("market://details?id=com.example.space", dialog.appUrl);
        Assert.Equal(0, MadLevelProfile.GetProfileInteger("MenuLoads"));
    }

    [Fact]
    public void RatePromptWaitsForMoreThanFiveCrashes()
    {
        // Twenty menu loads with five crashes still open nothing.
        MadLevelProfile.SetProfileFloat("CrashedTotal", 5);
        MadLevelProfile.SetProfileInteger("MenuLoads", 20);
        Assert.Null(MenuLoad());
    }

    [Theory]
    [InlineData(MNDialogResult.RATED, false)]
    [InlineData(MNDialogResult.DECLINED, false)]
    [InlineData(MNDialogResult.REMIND, true)]
    public void RatedAndDeclinedEndThePromptAndRemindKeepsIt(MNDialogResult answer, bool askedAgain)
    {
        MadLevelProfile.SetProfileFloat("CrashedTotal", 6);
        MadLevelProfile.SetProfileInteger("MenuLoads", 8);
        MenuLoad().OnComplete(answer);
        // Opening the dialog set MenuLoads to 0, so it is raised to 8 again and only the answer
        // decides whether the next load asks.
        MadLevelProfile.SetProfileInteger("MenuLoads", 8);
        Assert.Equal(askedAgain, MenuLoad() != null);
    }
}
