/*
 * Caches the star count and the stored UpgradesUsed profile value in public fields for the menu
 * scripts that call it.
 */
using UnityEngine;

public class upgradeSystem : MonoBehaviour
{
    public float upgradeUsed;
    public float TotalStars;
    public void CheckExistingUpgrades()
    {
        // Unlike its callers' queries, this one counts stars without a group or level-type filter.
        TotalStars = new MadLevelManager.MadLevelQuery()
        .SelectProperty("Star_1", "Star_2", "Star_3").CountEnabled();

        upgradeUsed = MadLevelManager.MadLevelProfile.GetProfileFloat("UpgradesUsed");
        MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradeUsed);
    }
    public void SetExistingUprades()
    {

        MadLevelManager.MadLevelProfile.SetProfileFloat("UpgradesUsed", upgradeUsed);

    }

    public void UpdateUpgrades()
    {
    }
}
