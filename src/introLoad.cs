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
       
        // Checked every FixedUpdate after the timer stops, so only the runUpd flag keeps the scene
        // load from repeating.
        if (time >= 5f)
        {
            runUpd = false;
            MadLevel.LoadLevelByName("Level Select Scene");
        }
    }
    void FixedUpdate() {

        runUpdate();

    }
}
