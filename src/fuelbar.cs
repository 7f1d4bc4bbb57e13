using UnityEngine;

/// <summary>
/// This component holds no state, and both callbacks are empty.
/// </summary>
public class fuelbar: MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
