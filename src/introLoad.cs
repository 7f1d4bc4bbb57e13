using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class introLoad : MonoBehaviour {
    public float time = 0;
    private bool runUpd = true;
    void Start() {

    }

    /// <summary>
    /// Counts elapsed time at the fixed step and moves to level selection once five seconds have
    /// passed.
    /// </summary>
    void runUpdate()
    {
        if (runUpd){

            time += Time.deltaTime;

        }
       
        // Once the timer stops, the runUpd flag keeps the scene load from repeating.
        if (runUpd && time >= 5f)
        {
            runUpd = false;
            MadLevel.LoadLevelByName("Level Select Scene");
        }
    }
    void FixedUpdate() {

        runUpdate();

    }
}
