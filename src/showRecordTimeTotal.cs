/*
 * Displays the stored RecordTime of the last completed level as seconds and hundredths.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class showRecordTimeTotal : MonoBehaviour {

    private string lastLevelPlayed;
    private float timeRecord = 0;

    void Start () {
        lastLevelPlayed = MadLevelProfile.GetProfileString("LastLevelCompleted");
        timeRecord = MadLevelProfile.GetLevelFloat( lastLevelPlayed ,"RecordTime");
        int hundredths = Mathf.RoundToInt(timeRecord * 100);
        // Integer division and remainder split the hundredths, so 4072 gives 40 and 72 and shows
        // as 40.72. ToString("00") pads 5 to 05.
        int seconds = hundredths / 100;
        int fraction = hundredths % 100;
        MadText text = GetComponent<MadText>();
        text.text = seconds + "." + fraction.ToString("00");
    }
}
