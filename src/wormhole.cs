/*
 * Handles the player flying into a wormhole. It adds one to the GameTransitions count that showAd
 * reads, reports an achievement and loads a randomly chosen wormhole scene. When the current level
 * already belongs to the WormHole group, it also extends the stored spree, saves a new record and
 * reports it to the leaderboard when the old record is beaten.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager;

public class wormhole : MonoBehaviour {

    private float _WHspree;
    private float _WHrecord;
    public int CurrentTransitions { get; private set; }
    private int addValue = 1;
    public int wormholeLevels;
    int iLevel;
    void Start () {
        
        // Counts the WormHole group's levels once, so the random index chosen below stays within
        // that count.
        wormholeLevels = new MadLevelQuery().ForGroup("WormHole").CountLevels();
        // Random.Range with ints excludes its upper bound, so with N levels this picks 1 to N.
        iLevel = Random.Range(1, wormholeLevels + 1);
    }

         /// <summary>
         /// Any 2D trigger entering the collider calls this method, but only a collider tagged
         /// Player goes on.
         /// </summary>
         void OnTriggerEnter2D(Collider2D spaceship) {
         if (spaceship.tag == "Player") {
            // Disabling the collider stops repeat triggers while the next scene loads, so each
            // wormhole counts one transition.
            GetComponent<CircleCollider2D>().enabled = false;
            // Slows game time to a tenth of normal speed.
            Time.timeScale = .1f;
            CurrentTransitions = MadLevelProfile.GetProfileInteger("GameTransitions");
            // Adds one to the stored count, so 2 becomes 3, which meets showAd's threshold of
            // three.
            addValue = CurrentTransitions + addValue;
            MadLevelProfile.SetProfileInteger("GameTransitions", addValue);
            firstTimer();
             if (MadLevel.currentGroupName == "WormHole")
            {
                WormHoleSpree();
            }
            else
            {
                // Builds the scene name from the random index, so an index of 3 loads wormhole3.
                string nextLevel = "wormhole" + iLevel;
                MadLevel.LoadLevelByName(nextLevel);
            }

         }
     }
    void firstTimer()
    {
            //__________________________________________________________________________________GOOGLE PLAY
        if (Social.localUser.authenticated)
        {
            //achievement
            
            Social.ReportProgress(GPGId.achievement_into_the_wormhole, 100.0f, (bool success) => {
            });
            
        }
    }
    void WormHoleSpree()
    {
        _WHspree = MadLevelProfile.GetProfileFloat("CurrentWormHoleSpree");
        // The spree is kept as a float in the profile, and each wormhole entered within the group
        // adds one.
        _WHspree = _WHspree + 1;
        MadLevelProfile.SetProfileFloat("CurrentWormHoleSpree", _WHspree);
        _WHrecord = MadLevelProfile.GetProfileFloat("wormholeRecord");
        //if spree goes above the value of currentWormHoleSpree high score, then record it!
        if (_WHspree > _WHrecord)
        {
            // Reached only when the spree is strictly higher than the record. A spree of 5 against
            // a record of 5 skips both the save and the report.
            MadLevelProfile.SetProfileFloat("wormholeRecord", _WHspree);
            //__________________________________________________________________________________GOOGLE PLAY

            if (Social.localUser.authenticated)
            {
                //leaderboard 
                Social.ReportScore((long)_WHspree, GPGId.leaderboard_wormhole_spree_records, (bool success) => {
                });
            }
        }

        // Loads the same random pick as the path outside the group, so a spree keeps moving
        // between wormhole scenes.
        string nextLevel = "wormhole" + iLevel;
        MadLevel.LoadLevelByName(nextLevel);

    }
}
