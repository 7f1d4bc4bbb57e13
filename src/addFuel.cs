/*
 * Gives the same plus and minus spending for the fuel upgrade, storing its level under the
 * "addFuel" profile key. Because it shares the "UpgradesUsed" key and the star total with the
 * camera upgrade, points spent here leave fewer for the camera, and the reverse. Start finds the
 * sprites, counts stars, and wires handlers that each read, change by one and write back both
 * floats, then refresh the "isUpgrade" label and this object's text.
 */
using UnityEngine;

public class addFuel : MonoBehaviour
{
	int TotalStars;
	public float upgradesAvailableForUse;
	public upgradeSystem upgradeSystem;
	MadLevelManager.MadText upgradeText;
	
	public float addedFuelUpgrade;
	int addOneValue = 1;
	
	public void Start()
	{
		upgradeSystem = gameObject.AddComponent<upgradeSystem> ();
		var thisButton = GetComponent<MadLevelManager.MadText> ();
		var plusButton = transform.parent.gameObject.GetComponent<MadLevelManager.MadSprite> ();
		var minusButton = transform.parent.gameObject.GetComponent<MadLevelManager.MadSprite> ();
		foreach (Transform child in transform.parent) {
			if (child.name != gameObject.name){
				minusButton = child.gameObject.GetComponent<MadLevelManager.MadSprite>();
			}
		}
		TotalStars = new MadLevelManager.MadLevelQuery()
			.ForGroup (MadLevelManager.MadLevel.currentGroupName)
				.OfLevelType (MadLevelManager.MadLevel.Type.Level)
				.SelectProperty ("Star_1", "Star_2", "Star_3")
				.CountEnabled ();
		
		// Seeds the available count; the handlers recompute it after every change.
		float upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
		upgradesAvailableForUse = TotalStars - upgradesUsed;
		
		// Called once before wiring, and again inside each handler before the profile values are
		// read.
		upgradeSystem.CheckExistingUpgrades ();
		
		if (plusButton != null) {
			// Example: with a total of 6, a used count of 6 blocks the plus. Used 5 and fuel 1
			// become used 6 and fuel 2, with remaining "0".
			plusButton.onMouseDown += plusButton.onTap = (s) => {
				// Spending stops once used reaches total.
				if (MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed") < TotalStars ) {
					upgradeSystem.CheckExistingUpgrades ();
					upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
					addedFuelUpgrade = MadLevelManager.MadLevelProfile.GetProfileFloat("addFuel");
					upgradesUsed = upgradesUsed + addOneValue;
					addedFuelUpgrade = addedFuelUpgrade + addOneValue;
					MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradesUsed);
					MadLevelManager.MadLevelProfile.SetProfileFloat("addFuel", addedFuelUpgrade);
					upgradesAvailableForUse = TotalStars - upgradesUsed;
					// The remaining-points label is found by tag on each click rather than cached.
					upgradeText = GameObject.FindGameObjectWithTag("isUpgrade").GetComponent<MadLevelManager.MadText>();
					upgradeText.text = "" + upgradesAvailableForUse;
					thisButton = GetComponent<MadLevelManager.MadText> ();
					thisButton.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("addFuel");
				}
			};
		}
		if (minusButton != null) {
			minusButton.onMouseDown += minusButton.onTap = (s) => {
				// The text check compares against the string "0" written from the float. A fuel
				// level of 0 therefore blocks refunds here even when other upgrades hold points.
				if (MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed") != 0 && GetComponent<MadLevelManager.MadText>().text != "0") {
					upgradeSystem.CheckExistingUpgrades ();
					upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
					addedFuelUpgrade = MadLevelManager.MadLevelProfile.GetProfileFloat("addFuel");
					upgradesUsed = upgradesUsed - addOneValue;
					addedFuelUpgrade = addedFuelUpgrade - addOneValue;
					MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradesUsed);
					MadLevelManager.MadLevelProfile.SetProfileFloat("addFuel", addedFuelUpgrade);
					upgradesAvailableForUse = TotalStars - upgradesUsed;
					upgradeText = GameObject.FindGameObjectWithTag("isUpgrade").GetComponent<MadLevelManager.MadText>();
					upgradeText.text = "" + upgradesAvailableForUse;
					thisButton = GetComponent<MadLevelManager.MadText> ();
					thisButton.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("addFuel");
				}
			};
		}
		
		
		// Shows the stored fuel level at start, before any handler has run.
		thisButton = GetComponent<MadLevelManager.MadText> ();
		thisButton.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("addFuel");
	}

}
