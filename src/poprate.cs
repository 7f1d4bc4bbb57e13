/*
 * Counts menu loads in the profile and, once crash and load thresholds are met, opens a
 * rate-the-app window. The player's answer is stored in firstTimeRate, so rating or declining
 * stops further prompts while a remind answer lets them return.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class poprate : MonoBehaviour {

    void Start () {
        float crashedTotal = MadLevelProfile.GetProfileFloat("CrashedTotal");
        bool firstTimeRate = MadLevelProfile.GetProfileBoolean("firstTimeRate");
        int menuLoads = MadLevelProfile.GetProfileInteger("MenuLoads");
        // The incremented value is saved before the check, but the check uses the old value. After
        // a reset, the prompt can therefore reappear on the ninth load, when 8 has been stored.
        MadLevelProfile.SetProfileInteger("MenuLoads", menuLoads+1);
        // All three conditions must hold: more than five crashes, no earlier rating or decline,
        // and at least eight stored loads.
        if (crashedTotal > 5f && !firstTimeRate && menuLoads >= 8) 
        {
            // Restarting the count at 0 means a remind answer waits for another full run of loads.
            MadLevelProfile.SetProfileInteger("MenuLoads", 0);
            MobileNativeRateUs rateWindow = new MobileNativeRateUs("Like this game?", "Please rate to support future updates!");
            // The Android store link is built from this app's bundle identifier.
            rateWindow.SetAndroidAppUrl("market://details?id=" + Application.bundleIdentifier);
            rateWindow.Start();
            rateWindow.OnComplete += OnRatePopUpClose;
        }
    }
    private void OnRatePopUpClose(MNDialogResult result)
    {
        //parsing result
        switch (result)
        {
            case MNDialogResult.RATED:
                MadLevelProfile.SetProfileBoolean("firstTimeRate", true);
                break;
            // A remind answer keeps the flag false so the prompt can return. CLOSED, YES and NO
            // fall through and leave the flag as it was.
            case MNDialogResult.REMIND:
                MadLevelProfile.SetProfileBoolean("firstTimeRate", false);
                break;
            case MNDialogResult.DECLINED:
                MadLevelProfile.SetProfileBoolean("firstTimeRate", true);
                break;
        }
    }

}
