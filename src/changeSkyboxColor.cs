/*
 * Gives the skybox material a random rotation and a dark red-blue tint at start, then keeps
 * changing its exposure through MEC coroutines started from FixedUpdate.
 */
using System;
using MEC;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class changeSkyboxColor : MonoBehaviour
{

	//for random skybox
	private float normalize = 255;
	private float g;
	private float b;
	private float r;
	private Color[] colorsList = new Color[1];
	private int randomNumColorArray;
	public bool On;

	// Use this for initialization
	void Start ()
	{

		doSkyboxColorRNG ();


	}

	void FixedUpdate ()
	{
		// Starts a new coroutine on every fixed step; each sets exposure once, then waits.
		Timing.StartFixedUpdateCoroutine (changeExposure ());

	}

	IEnumerator<float> changeExposure ()
	{
		
		// Exposure follows a sine with a 72-second period, from -0.62 to 1.38; at 18 seconds it
		// peaks at 1.38.
		RenderSettings.skybox.SetFloat ("_Exposure", (Mathf.Sin (Time.time * Mathf.Deg2Rad * 5) + .38f));
		yield return Timing.WaitForSeconds (2);
	}

	void doSkyboxColorRNG ()
	{
		//random skybox collor selection
		RenderSettings.skybox.SetFloat ("_Rotation", UnityEngine.Random.Range (0, 155));

		for (int i = 0; i < colorsList.Length; i++) {
			// The integer Range gives 0 to 29, so each channel ends between 0 and 29/255, about
			// 0.11.
			r = UnityEngine.Random.Range (0, 30) / normalize;
			b = UnityEngine.Random.Range (0, 30) / normalize;


			if (r > 50) {
				r = UnityEngine.Random.Range (0, 30) / normalize;
				b = UnityEngine.Random.Range (0, 15) / normalize;
			} else if (b > 50) {
				r = UnityEngine.Random.Range (0, 15) / normalize;
				b = UnityEngine.Random.Range (0, 30) / normalize;
			} else {

				colorsList [i] = new Color (r, 0, b);
			}

		}
						
		randomNumColorArray = UnityEngine.Random.Range (0, colorsList.Length) ;
		RenderSettings.skybox.SetColor ("_Tint", colorsList [randomNumColorArray]);



	}
}
