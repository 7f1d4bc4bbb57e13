using UnityEngine; using System.Collections;using System.Collections.Generic; using MadLevelManager;
using UnityEngine.Advertisements;

public class showAd : MonoBehaviour {
    public bool PaidForClient { get; private set; }
    private bool paidApp;
    private bool firstAdofDay;
    private bool showtheAd;

    public int CurrentTransitions { get; private set; }

    private int frequencyAmount = 3;

    public int CurrentTransitionsFailed { get; private set; }
    private int failedFrequencyAmount = 7;

    void Start () {
        //first ad of the day
        //if paid, Remove_Ads;
        //NOT first ad of day, if last ad == false, show ad

        firstAdofDay = MadLevelProfile.GetProfileBoolean("FirstSessionAd");
        showtheAd = MadLevelProfile.GetProfileBoolean("showtheAd");
        paidApp = MadLevelProfile.GetProfileBoolean("PaidForApp");
        CurrentTransitions = MadLevelProfile.GetProfileInteger("GameTransitions");
        CurrentTransitionsFailed = MadLevelProfile.GetProfileInteger("GameTransitionsFailed");



        // Paid users never see an ad. The first branch that matches wins, so the later counter
        // branches only run when the once-per-session ad flags are already set.
        if (paidApp)
        {
            RemoveAds();
        }
       
        else if (!firstAdofDay && !paidApp && !showtheAd)
        {
            // Returns before setting the flags, so after level1 the first ad is delayed to a later
            // load.
            if(MadLevelProfile.GetProfileString("LastLevelCompleted") == "level1")
            {
                return;
            }
            // Set before the ad is shown, so this branch runs only once until the flags are
            // cleared elsewhere.
            MadLevelProfile.SetProfileBoolean("showtheAd", true);
            showtheAd = MadLevelProfile.GetProfileBoolean("showtheAd");

            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
            StartCoroutine(ShowAdWhenReady());

            MadLevelProfile.SetProfileInteger("GameTransitions", 0); //set transitions to 0 reset
            MadLevelProfile.SetProfileInteger("GameTransitionsFailed", 0); //set transitions to 0 reset
            MadLevelProfile.SetProfileBoolean("FirstSessionAd", true);



        }



        else if(CurrentTransitionsFailed >= failedFrequencyAmount && !paidApp)
        {
            //frequency given by level or by transition (transitions = passing a level and going on to something else = levelup)

            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
            StartCoroutine(ShowAdWhenReady());

            MadLevelProfile.SetProfileInteger("GameTransitions", 0); //set transitions to 0 reset
            MadLevelProfile.SetProfileInteger("GameTransitionsFailed", 0); //set transitions to 0 reset
        }

        else if (CurrentTransitions >= frequencyAmount && !paidApp)
        {
            //frequency given by level or by transition (transitions = passing a level and going on to something else = levelup)

            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
            StartCoroutine(ShowAdWhenReady());

            MadLevelProfile.SetProfileInteger("GameTransitions", 0); //set transitions to 0 reset
            MadLevelProfile.SetProfileInteger("GameTransitionsFailed", 0); //set transitions to 0 reset

        }
        


    }
    /// <summary>
    /// Only stores the paid flag; it does not change any state loaded in Start.
    /// </summary>
    void RemoveAds() {

        MadLevelProfile.SetProfileBoolean("PaidForApp", true);

    }
    /// <summary>
    /// Polls every frame until an ad is ready; if none ever becomes ready it never ends.
    /// </summary>
    IEnumerator ShowAdWhenReady()
    {
        while (!Advertisement.IsReady())
            yield return null;

        Advertisement.Show();

    }

}
