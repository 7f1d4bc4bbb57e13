using UnityEngine;

public class enterStarDestroyer : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTriggerEnter2D(Collider2D star){
		// Only colliders tagged exactly "Coin" get logged.
		if(star.tag == "Coin")
		{
			Debug.Log ("we got intersection");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
