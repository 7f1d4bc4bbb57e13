/*
 * Activates Google Play Games and requests sign-in once at startup, only logging whether it
 * succeeded.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
public class GPservice2 : MonoBehaviour {

	static Action<bool> hw;

	void Start () {

		PlayGamesPlatform.Activate ();


		Social.localUser.Authenticate((bool success)=>
		                              {
			if (success)
				{
					Debug.Log("You've successfully logged in");
				}
				else
					Debug.Log("Login failed for some reason");
		
		});

	}

}
