/*
 * A Unity behaviour whose Start and FixedUpdate are both empty, so it has no effect on the rock.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class moveRock : MonoBehaviour {

    void Start () {
	
	}
	 
	void FixedUpdate () {
        
    }
}
