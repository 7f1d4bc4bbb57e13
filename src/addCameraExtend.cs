/*
 * Lets the player spend and refund upgrade points on the main camera upgrade through a plus sprite
 * and a minus sprite. Start counts the enabled star properties of the current group's levels as
 * the point total. It then wires both sprites to handlers that move one point at a time between
 * the shared "UpgradesUsed" profile float and the "MainCameraUpgrade" float. Each handler rereads
 * both floats, writes them back, and refreshes the label tagged "isUpgrade" and this object's own
 * text.
 */
using UnityEngine;

public class addCameraExtend : MonoBehaviour
{
	int TotalStars;
	public float upgradesAvailableForUse;
	public upgradeSystem upgradeSystem;
	MadLevelManager.MadText upgradeText;
	
	public float addedCameraExtendUpgrade;
	int addOneValue = 1;
	
	public void Start()
	{
		// Adds a new upgradeSystem component at start, replacing whatever the public field held.
		upgradeSystem = gameObject.AddComponent<upgradeSystem> ();
		var thisButton = GetComponent<MadLevelManager.MadText> ();
		var plusButton = transform.parent.gameObject.GetComponent<MadLevelManager.MadSprite> ();
		var minusButton = transform.parent.gameObject.GetComponent<MadLevelManager.MadSprite> ();
		// The plus sprite is the parent's. The minus sprite becomes the last sibling whose name
		// differs from this object's, or stays the parent's sprite if there is none. If that
		// sibling has no MadSprite, minusButton ends up null and no minus handler is wired.
		foreach (Transform child in transform.parent) {
			if (child.name != gameObject.name){
				minusButton = child.gameObject.GetComponent<MadLevelManager.MadSprite>();
			}
		}
		// Each enabled Star_1, Star_2 or Star_3 property counts as one point, so 4 levels with 3
		// stars each give 12.
		TotalStars = new MadLevelManager.MadLevelQuery()
			.ForGroup (MadLevelManager.MadLevel.currentGroupName)
				.OfLevelType (MadLevelManager.MadLevel.Type.Level)
				.SelectProperty ("Star_1", "Star_2", "Star_3")
				.CountEnabled ();
		
		float upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
		upgradesAvailableForUse = TotalStars - upgradesUsed;
		
		upgradeSystem.CheckExistingUpgrades ();
		
		if (plusButton != null) {
			// The same lambda replaces onTap and is appended to onMouseDown. It rereads the
			// profile instead of trusting the captured upgradesUsed. Example: total 9, used 4 and
			// camera 2 become used 5 and camera 3, with label "4" and button text "3".
			plusButton.onMouseDown += plusButton.onTap = (s) => {
				// Blocks spending once used reaches total, also when used is already above it.
				if (MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed") < TotalStars ) {
					upgradeSystem.CheckExistingUpgrades ();
					upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
					addedCameraExtendUpgrade = MadLevelManager.MadLevelProfile.GetProfileFloat("MainCameraUpgrade");
					upgradesUsed = upgradesUsed + addOneValue;
					addedCameraExtendUpgrade = addedCameraExtendUpgrade + addOneValue;
					MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradesUsed);
					MadLevelManager.MadLevelProfile.SetProfileFloat("MainCameraUpgrade", addedCameraExtendUpgrade);
					upgradesAvailableForUse = TotalStars - upgradesUsed;
					upgradeText = GameObject.FindGameObjectWithTag("isUpgrade").GetComponent<MadLevelManager.MadText>();
					upgradeText.text = "" + upgradesAvailableForUse;
					thisButton = GetComponent<MadLevelManager.MadText> ();
					thisButton.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("MainCameraUpgrade");
				}
			};
		}
		if (minusButton != null) {
			minusButton.onMouseDown += minusButton.onTap = (s) => {
				// Refunds only while the pool has points spent and this upgrade's own text is not
				// "0", so the camera level stops at zero when refunded through this button.
				if (MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed") != 0 && GetComponent<MadLevelManager.MadText>().text != "0") {
					upgradeSystem.CheckExistingUpgrades ();
					upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
					addedCameraExtendUpgrade = MadLevelManager.MadLevelProfile.GetProfileFloat("MainCameraUpgrade");
					upgradesUsed = upgradesUsed - addOneValue;
					addedCameraExtendUpgrade = addedCameraExtendUpgrade - addOneValue;
					MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradesUsed);
					MadLevelManager.MadLevelProfile.SetProfileFloat("MainCameraUpgrade", addedCameraExtendUpgrade);
					upgradesAvailableForUse = TotalStars - upgradesUsed;
					upgradeText = GameObject.FindGameObjectWithTag("isUpgrade").GetComponent<MadLevelManager.MadText>();
					upgradeText.text = "" + upgradesAvailableForUse;
					thisButton = GetComponent<MadLevelManager.MadText> ();
					thisButton.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("MainCameraUpgrade");
				}
			};
		}
		
		
		// Shows the stored camera upgrade level before any click.
		thisButton = GetComponent<MadLevelManager.MadText> ();
		thisButton.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("MainCameraUpgrade");
	}
	
}
