/*
 * Checks saved profile counters and the star total after each scene load, then reports matching
 * achievements and a star leaderboard score to the signed-in platform user. The object survives
 * scene changes, so OnLevelWasLoaded runs on every later load. Each time, it re-reports at 100
 * percent, through runUnlocker, every achievement whose threshold is still met. runUnlocker sends
 * nothing when no user is authenticated. Start resets a few ad-related profile values.
 */
using System;
//added for achievements
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine;

public class achieveManager : MonoBehaviour {

    private string achieve1 = string.Empty;
    private string achieve2 = string.Empty;
    private string achieve3 = string.Empty;
    /// <summary>
    /// Achievement IDs passed to Social.ReportProgress; wormHoleFinish1total holds the same ID as
    /// firstwormhole, so either the total-count check or the spree check can report it.
    /// </summary>
    private string wormholespree25 = "ACHIEVEMENT_ID_WORMHOLE_SPREE_25";
    private string firstwormhole = "ACHIEVEMENT_ID_FIRST_WORMHOLE";
    private string wormHoleSpree5 = "ACHIEVEMENT_ID_WORMHOLE_SPREE_5";
    private string wormHoleRecord = "ACHIEVEMENT_ID_WORMHOLE_RECORD";
    private string wormHoleFinish1total = "ACHIEVEMENT_ID_FIRST_WORMHOLE";
    private string wormHoleFinish10total = "ACHIEVEMENT_ID_WORMHOLE_FINISH_10";
    private string wormHoleFinish25total = "ACHIEVEMENT_ID_WORMHOLE_FINISH_25";
    private string wormHoleFinish50total = "ACHIEVEMENT_ID_WORMHOLE_FINISH_50";
    private string acedLevel = "ACHIEVEMENT_ID_ACED_LEVEL";
    private string crashed = "ACHIEVEMENT_ID_CRASHED";
    private string beatingRecords = "ACHIEVEMENT_ID_BEATING_RECORDS";
    private string smashingHits = "ACHIEVEMENT_ID_SMASHING_HITS";
    private string firstLevelComplete = "ACHIEVEMENT_ID_FIRST_LEVEL_COMPLETE";
    private string star150collected = "ACHIEVEMENT_ID_STARS_150";
    private string star100collected = "ACHIEVEMENT_ID_STARS_100";
    private string star50collected = "ACHIEVEMENT_ID_STARS_50";
    private string star25collected = "ACHIEVEMENT_ID_STARS_25";
    private string star15collected = "ACHIEVEMENT_ID_STARS_15";
    private string starscollectedevent = "LEADERBOARD_ID_STARS_COLLECTED";
    private string escapeblackhole = "ACHIEVEMENT_ID_ESCAPE_BLACK_HOLE";
    public int TotalStars { get; private set; }
   
    void Awake()
    {
        // Keeps this component alive across scene loads so the checks below run after every level
        // change.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// TotalStars counts every enabled Star_1, Star_2 and Star_3 property over all levels of the
    /// current group, so ten levels with three stars each yield 30.
    /// </summary>
    void OnLevelWasLoaded()
    {
        
        //check the total stars for certain unlocks 
        TotalStars = (new MadLevelManager.MadLevelQuery()).ForGroup(MadLevelManager.MadLevel.currentGroupName).OfLevelType(MadLevelManager.MadLevel.Type.Level).SelectProperty("Star_1", "Star_2", "Star_3").CountEnabled();

        // Count thresholds add up: with WormHoleCount at 30, the 1, 10 and 25 achievements are all
        // reported and the 50 one is not.
        if (MadLevelManager.MadLevelProfile.GetProfileFloat("WormHoleCount") >= 1)
        {
            runUnlocker(wormHoleFinish1total, 100);
        }

        if (MadLevelManager.MadLevelProfile.GetProfileFloat("WormHoleCount") >= 10)
        {
            runUnlocker(wormHoleFinish10total, 100);
        }
        if (MadLevelManager.MadLevelProfile.GetProfileFloat("WormHoleCount") >= 25)
        {
            runUnlocker(wormHoleFinish25total, 100);
        }

        if (MadLevelManager.MadLevelProfile.GetProfileFloat("WormHoleCount") >= 50)
        {
            runUnlocker(wormHoleFinish50total, 100);
        }

        if (MadLevelManager.MadLevelProfile.GetProfileFloat("CurrentWormHoleSpree") >= 25)
        {
            runUnlocker(wormholespree25, 100);
        }

        if (MadLevelManager.MadLevelProfile.GetProfileFloat("CurrentWormHoleSpree") >= 1)
        {
            runUnlocker(firstwormhole, 100);
        }
        if (MadLevelManager.MadLevelProfile.GetProfileFloat("CurrentWormHoleSpree") >= 5)
        {
        
            runUnlocker(wormHoleSpree5, 100);
        }

        if (MadLevelManager.MadLevelProfile.GetProfileFloat("wormholeRecord") >= 5)
        {
          
            runUnlocker(wormHoleRecord, 100);
        }

        // Only an exact value of 1 counts here, unlike the at-least checks around it.
        if (MadLevelManager.MadLevelProfile.GetProfileFloat("AcedLevel") == 1)
        {
            runUnlocker(acedLevel, 100);

        }

        // runUnlocker already returns without reporting when no user is signed in, so checks with
        // and without this condition behave the same.
        if (MadLevelManager.MadLevelProfile.GetProfileFloat("CrashedTotal") >= 8 && Social.localUser.authenticated)
        {
            runUnlocker(crashed, 100);
        }

        // Star thresholds are strictly greater: 15 stars unlocks none of this ladder, 16 unlocks
        // the first tier, and 30 unlocks the 15 and 25 tiers.
        if (TotalStars > 15 && Social.localUser.authenticated)
        {
            runUnlocker(star15collected, 100);
        }

        if (TotalStars > 25 && Social.localUser.authenticated)
        {
            runUnlocker(star25collected, 100);
        }

        if (TotalStars > 50 && Social.localUser.authenticated)
        {
            runUnlocker(star50collected, 100);
        }
        if (TotalStars > 100 && Social.localUser.authenticated)
        {
            runUnlocker(star100collected, 100);
        }
        if (TotalStars > 150 && Social.localUser.authenticated)
        {
            runUnlocker(star150collected, 100);
        }
        //don't execute unless Total stars is greater than 0 and user is logged in
        if (TotalStars > 0 && Social.localUser.authenticated)
        {
            runUnlocker(firstLevelComplete, 100);
        }

        if (TotalStars > 0 && Social.localUser.authenticated)
        {
            // The score sent is TotalStars. The callback stores that same value whether success is
            // true or false.
            int TotalStarsNew = TotalStars;
            // The score is sent on every load with at least one star, even when unchanged;
            // TotalStarsLastEvent is written only once the platform calls back.
            Social.ReportScore(TotalStarsNew, starscollectedevent, (bool success) =>
            {
                //update event player pref when event completes
                MadLevelManager.MadLevelProfile.SetProfileInteger("TotalStarsLastEvent",TotalStarsNew);
            });
        }

        if (MadLevelManager.MadLevelProfile.GetProfileFloat("RecordCountBeatingSelf") >= 5 && Social.localUser.authenticated)
        {
            runUnlocker(beatingRecords, 100);
        }

        if (MadLevelManager.MadLevelProfile.GetProfileFloat("RecordCountBeatingSelf") >= 25 && Social.localUser.authenticated)
        {
            runUnlocker(smashingHits, 100);
        }
        
        // Read as an integer, unlike the float counters above, and must equal exactly 1.
        if (MadLevelManager.MadLevelProfile.GetProfileInteger("EscapeBlackHole") == 1 && Social.localUser.authenticated)
        {
            runUnlocker(escapeblackhole, 100);
        }
        
       
    }

    //hasn't given out a trasitional ad for the session
    void Start()
    {
        // These values are set when Start runs, which happens once for this persistent instance,
        // not on each scene load.
        MadLevelManager.MadLevelProfile.SetProfileBoolean("FirstSessionAd", true);
        MadLevelManager.MadLevelProfile.SetProfileFloat("CurrentTransitions", 0f);
        MadLevelManager.MadLevelProfile.SetProfileInteger("GameTransitionsFailed", 0);
        MadLevelManager.MadLevelProfile.SetProfileBoolean("showtheAd", false);
    }

    /// <summary>
    /// Sends progress for one achievement ID only when a user is authenticated; otherwise nothing
    /// is sent and no callback runs. Every caller passes 100, the fully unlocked value.
    /// </summary>
    private void runUnlocker(string achievementID, float unlockValue)
    {
        //if signed in
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievementID, unlockValue, (bool success) =>
            {
                // handle success or failure
                if (success)
                {
                    // The callback only logs; a false result is not retried here, but the next
                    // scene load reports again.
                    Debug.Log("You've successfully" + achievementID);
                }
                else
                {
                    Debug.Log("Unlocked already or Failed" + achievementID);
                }
            });
        }
    }
}
