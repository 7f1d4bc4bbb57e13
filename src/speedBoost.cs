/*
 * Wires plus and minus buttons that move one point between the shared upgrade pool and the
 * speedboost profile value. Both counts live in MadLevelManager profile floats, so each change is
 * written back at once and both labels are refreshed from the stored values. The pool is the
 * number of enabled star properties in the current group's levels, and the points left are that
 * total minus UpgradesUsed.
 */
using UnityEngine;

public class speedBoost : MonoBehaviour {
    int TotalStars;
    public float upgradesAvailableForUse;
    public upgradeSystem upgradeSystem;
    MadLevelManager.MadText upgradeText;
    public float speedboost;
    int addOneValue = 1;

	public void Start () {
        // A new upgradeSystem component is added on each Start, and its CheckExistingUpgrades runs
        // before every change.
        upgradeSystem = gameObject.AddComponent<upgradeSystem>();

        MadLevelManager.MadText updatedSpeed = GetComponent<MadLevelManager.MadText>();
        MadLevelManager.MadSprite plusSprite = transform.parent.gameObject.GetComponent<MadLevelManager.MadSprite>();
        MadLevelManager.MadSprite minusSprite = transform.parent.gameObject.GetComponent<MadLevelManager.MadSprite>();
        // plusSprite stays on the parent; minusSprite ends as the sprite of the last sibling whose
        // name differs from this object's, or the parent's sprite if there is none.
        foreach (Transform child in transform.parent)
        {
            if (child.name != this.name)
                minusSprite = child.gameObject.GetComponent<MadLevelManager.MadSprite>();		
        }
        TotalStars = new MadLevelManager.MadLevelQuery().ForGroup(MadLevelManager.MadLevel.currentGroupName).OfLevelType(MadLevelManager.MadLevel.Type.Level).SelectProperty("Star_1", "Star_2","Star_3").CountEnabled();
        float upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
        // For example, 8 enabled stars with 3 upgrades used leaves 5 available.
        upgradesAvailableForUse = TotalStars - upgradesUsed;

        this.upgradeSystem.CheckExistingUpgrades();

        {
            if (plusSprite != null)
            {
                // The handler captures the locals upgradesUsed and updatedSpeed and overwrites
                // them on each press. With 8 stars and 3 used, a press stores 4 used and raises
                // speedboost by one, leaving 4 available.
                MadLevelManager.MadSprite.Action a = (s) =>
                {
                    // Raising stops once spent points reach the star total.
                    if (MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed") < TotalStars)
                    {
                        this.upgradeSystem.CheckExistingUpgrades();
                        upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
                        speedboost = MadLevelManager.MadLevelProfile.GetProfileFloat("speedboost");

                        upgradesUsed += addOneValue;
                        speedboost += addOneValue;

                        MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradesUsed);
                        MadLevelManager.MadLevelProfile.SetProfileFloat("speedboost", speedboost);
                        upgradesAvailableForUse = TotalStars - upgradesUsed;

                        upgradeText = GameObject.FindGameObjectWithTag("isUpgrade").GetComponent<MadLevelManager.MadText>();
                        upgradeText.text = "" + upgradesAvailableForUse;
                        updatedSpeed = GetComponent<MadLevelManager.MadText>();
                        updatedSpeed.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("speedboost");
                    }
                };

                // Assigning onTap replaces any earlier tap handler, while onMouseDown adds this
                // one to its existing handlers.
                plusSprite.onTap = a;
                plusSprite.onMouseDown += a;
            }

            if (minusSprite != null)
            {
                MadLevelManager.MadSprite.Action a = (s) =>
                {
                    // Lowering needs some points spent and this label, which shows speedboost, not
                    // reading "0", so a displayed 0 blocks further decrements.
                    if (MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed") != 0 && GetComponent<MadLevelManager.MadText>().text != "0")
                    {
                        this.upgradeSystem.CheckExistingUpgrades();
                        upgradesUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
                        speedboost = MadLevelManager.MadLevelProfile.GetProfileFloat("speedboost");


                        upgradesUsed -= addOneValue;
                        speedboost -= addOneValue;

                        MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradesUsed);
                        MadLevelManager.MadLevelProfile.SetProfileFloat("speedboost", speedboost);
                        upgradesAvailableForUse = TotalStars - upgradesUsed;

                        // The available-points label is looked up by its isUpgrade tag on every
                        // press.
                        upgradeText = GameObject.FindGameObjectWithTag("isUpgrade").GetComponent<MadLevelManager.MadText>();
                        upgradeText.text = "" + upgradesAvailableForUse;
                        updatedSpeed = GetComponent<MadLevelManager.MadText>();
                        updatedSpeed.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("speedboost");
                    }
                };

                minusSprite.onTap = a;
                minusSprite.onMouseDown += a;
            }
            // Shows the stored speedboost once at start, before any button is pressed.
            updatedSpeed = GetComponent<MadLevelManager.MadText>();
            updatedSpeed.text = "" + MadLevelManager.MadLevelProfile.GetProfileFloat("speedboost");

        }

    }
}
