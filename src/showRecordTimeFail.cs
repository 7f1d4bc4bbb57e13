/*
 * Displays the stored Pre RecordTime of the last completed level as seconds with two decimal
 * places.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class showRecordTimeFail : MonoBehaviour {
    private string lastLevelPlayed;
    private float timeRecord = 0;

    void Start () {
        lastLevelPlayed = MadLevelProfile.GetProfileString("LastLevelCompleted");
        timeRecord = MadLevelProfile.GetLevelFloat( lastLevelPlayed ,"Pre RecordTime");
        // Rounding to whole hundredths first keeps the carry right. For example, 12.346 becomes
        // 1235 and shows as 12.35, while 3.999 becomes 400 and shows as 4.00.
        int hundredths = Mathf.RoundToInt(timeRecord * 100);
        int seconds = hundredths / 100;
        int fraction = hundredths % 100;
        MadText text = GetComponent<MadText>();
        text.text = seconds + "." + fraction.ToString("00");
    }	 
	void Update () {       
	}
}
