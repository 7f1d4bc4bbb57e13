/*
 * Shows one to three star icons for the last completed level, based on how many of its three star
 * properties are enabled.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class performanceSceneStats : MonoBehaviour {
    
    private string lastLevelName;
    private string lastLevelPlayed;
    private GameObject StarGUI1;
    private GameObject StarGUI2;
    private GameObject StarGUI3;
    int starsTotal = 0;

    void Start () {

        StarGUI1 = GameObject.FindWithTag("StarGUI1");
        StarGUI2 = GameObject.FindWithTag("StarGUI2");
        StarGUI3 = GameObject.FindWithTag("StarGUI3");

        // All three icons are hidden first, so only the count found below switches any of them
        // back on.
        StarGUI1.SetActive(false);
        StarGUI2.SetActive(false);
        StarGUI3.SetActive(false);

        lastLevelPlayed = MadLevelProfile.GetProfileString("LastLevelCompleted");

        // Counts the enabled Star_1, Star_2 and Star_3 properties of that one level, giving a
        // value from 0 to 3.
        starsTotal = new MadLevelQuery().ForLevel(lastLevelPlayed).SelectProperty(new string[] { "Star_1", "Star_2", "Star_3" }).CountEnabled();

        // The checks are cumulative. A count of 2 shows the first and second icons, and a count of
        // 0 shows none.
        if(starsTotal >= 1)
        {
            StarGUI1.SetActive(true);
        }
        if (starsTotal > 1)
        {
            StarGUI2.SetActive(true);
        }
        if (starsTotal > 2)
        {
            StarGUI3.SetActive(true);
        }



    }
    /// <summary>
    /// Empty, because the icons are set once in Start.
    /// </summary>
    void Update () {
       
    }

    
}
