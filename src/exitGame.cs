/*
 * Quits the application when the Escape key is pressed.
 */
using UnityEngine;

public class exitGame : MonoBehaviour {

	void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //exit functionality
            Application.Quit();
        }
	}

}
