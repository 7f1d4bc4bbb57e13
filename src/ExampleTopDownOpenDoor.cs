using UnityEngine;

public class ExampleTopDownOpenDoor : MonoBehaviour {
	
	// Use to automatically orient door tiles according to where they are facing
	void Awake () {
		// Rotation depends on the parent tile's sprite name. Any other name keeps the existing
		// rotation.
		if(transform.parent.GetComponent<Tile2D>().tileSprite == "CW")	transform.eulerAngles = new Vector3(0, 0, 90);
		else if(transform.parent.GetComponent<Tile2D>().tileSprite == "CS")	transform.eulerAngles = new Vector3(0, 0, 180);
		else if(transform.parent.GetComponent<Tile2D>().tileSprite == "CE")	transform.eulerAngles = new Vector3(0, 0, 270);
	}
}
