/*
 * Sets this object's MadText to a new-upgrades notice when the star count read from the level
 * query differs from the stored UpgradesUsed value.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class newUpgrades : MonoBehaviour {
    float TotalStars = 0;
    float UpgradesUsed = 0;
    MadText Text;

    void Start () {

        

        // Counts the enabled Star_1, Star_2 and Star_3 properties with no level filter. For
        // example, levels holding 3 and 1 stars give 4.
        TotalStars = new MadLevelQuery().SelectProperty("Star_1", "Star_2", "Star_3").CountEnabled();
        UpgradesUsed = MadLevelProfile.GetProfileFloat("UpgradesUsed");

        // A mismatch in either direction shows the notice, and the text is left untouched when the
        // two values match.
        if (TotalStars != UpgradesUsed) {

            gameObject.GetComponent<MadText>().text = "^ New Upgrades!";


        }//endif



    }//start	 
}
