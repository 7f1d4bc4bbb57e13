/*
 * Start counts enabled stars in the current group's levels, derives the points left, attaches
 * hover and press handlers to this object's text, and shows the stored boost. Spent points and the
 * boost are both MadLevelManager profile floats. Each press rereads the profile, writes the new
 * values and refreshes this label and the one tagged isUpgrade.
 */
using UnityEngine;

/// <summary>
/// Menu label for the speed boost that scales on hover. A press spends a point and sets the speed
/// boost to the new spent-point count.
/// </summary>
public class upgradeMenuStats : MonoBehaviour {
   
    float upgradeUsedTotal;
    int TotalStars;
	public float upgradesAvailableForUse;
	public upgradeSystem upgradeSystem;
	public showUpgradesAvailable showUpgrades;
    MadLevelManager.MadText upgradeText;
    public void Start()
    {
		// The upgradeSystem and showUpgradesAvailable instances are created with new rather than
		// attached to a GameObject.
		upgradeSystem = new upgradeSystem ();
		showUpgrades = new showUpgradesAvailable();

        MadLevelManager.MadText updateText = GetComponent<MadLevelManager.MadText>();
        MadLevelManager.MadSprite sprite = GetComponentInParent<MadLevelManager.MadSprite>();
        Debug.Log(sprite);

        TotalStars = new MadLevelManager.MadLevelQuery().ForGroup(MadLevelManager.MadLevel.currentGroupName).OfLevelType(MadLevelManager.MadLevel.Type.Level).SelectProperty("Star_1", "Star_2", "Star_3").CountEnabled();
        float upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed", upgradeUsedTotal);

        // For example, 6 enabled stars and 2 used leave 4 available.
        upgradesAvailableForUse = TotalStars - upgradesUsed;
        
        upgradeUsedTotal = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed", upgradeUsedTotal);

        Debug.Log("Total Stars: " + TotalStars);
        Debug.Log("Upgrades Available for Use: " + upgradesAvailableForUse);
        Debug.Log("Upgrades Used Total: " + upgradesUsed);



        upgradeSystem.CheckExistingUpgrades();


        if (updateText != null)
        {
            

            // Hovering grows the label to full scale and leaving shrinks it to 0.8, both with an
            // elastic ease.
            updateText.onMouseEnter += s =>
            {
                updateText.AnimScaleTo(Vector3.one * 1f, speed: 1, easeType: MadLevelManager.MadiTween.EaseType.easeOutElastic);
            };

            updateText.onMouseExit += s =>
            {
                updateText.AnimScaleTo(Vector3.one * 0.8f, speed: 1, easeType: MadLevelManager.MadiTween.EaseType.easeOutElastic);
            };


			MadLevelManager.MadSprite.Action a = (s) =>
            {
				
                // Presses do nothing once spent points reach the star total.
                if (MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed") < TotalStars)
                {
					this.upgradeSystem.CheckExistingUpgrades ();
                    Debug.Log("click");
                    // upgradesUsed is the captured Start local, so each press overwrites it with
                    // the stored count plus one.
                    upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed") + 1;
                    // The bonus is set to the spent count, which this press raised by one.
                    MadLevelManager.MadLevelProfile.SetProfileFloat("speedboost", upgradesUsed);
                    // This read comes before UpgradesUsed is saved, so it yields the old count
                    // until the read after the save.
                    upgradeUsedTotal = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed", upgradeUsedTotal);

                    // With 6 stars and 2 used, a press stores 3 as both UpgradesUsed and
                    // speedboost and shows 3 available.
                    upgradesAvailableForUse = TotalStars - upgradesUsed;

                    MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradesUsed);
                    upgradeUsedTotal = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed", upgradeUsedTotal);

                    updateText = GetComponent<MadLevelManager.MadText>();
                    updateText.text = "Speed Boost: " + MadLevelManager.MadLevelProfile.GetProfileFloat("speedboost");

                    upgradeText = GameObject.FindGameObjectWithTag("isUpgrade").GetComponent<MadLevelManager.MadText>();
                    upgradeText.text = "" + upgradesAvailableForUse;
                    Debug.Log(upgradeText);

                }

            };

            // Setting onTap replaces any earlier tap handler; onMouseDown adds this one to its
            // existing handlers.
            updateText.onTap = a;
            updateText.onMouseDown += a;
        }
        // Shows the stored boost once at start, whether or not handlers were attached.
        updateText = GetComponent<MadLevelManager.MadText>();
        updateText.text = "Speed Boost: " + MadLevelManager.MadLevelProfile.GetProfileFloat("speedboost");
    }
    public void UpdateAllText()
    {
    }
}
