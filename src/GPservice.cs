/*
 * Activates Google Play Games and signs the user in at startup when the saved "gplay" profile flag
 * is true. A sprite on the same object acts as a sign-in button: tapping it signs in, saves the
 * flag and hides it, so later runs sign in without a tap.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
public class GPservice : MonoBehaviour
{
	public int incrementalCount = 5;
	// Use this for initialization
	void Start () {
		
		PlayGamesPlatform.Activate ();
		MadLevelManager.MadSprite sprite = GetComponent<MadLevelManager.MadSprite> ();
		if ( MadLevelManager.MadLevelProfile.GetProfileBoolean("gplay") ) {
			Social.localUser.Authenticate((bool success)=>
			                              {
				if (success)
					{
						Debug.Log("You've successfully logged in");
						if (sprite != null)
							sprite.visible = false;
					}
					else
						Debug.Log("Login failed for some reason");
					
			});
		}
		if (sprite != null) {
			sprite.onMouseEnter += (s) => {
				// Hover shrinks the sprite from scale 2 to 1.8; exit restores 2.
				sprite.AnimScaleTo(Vector3.one * 1.8f, 1.0f, MadLevelManager.MadiTween.EaseType.easeOutElastic);
			};
			sprite.onMouseExit += (s) => {
				sprite.AnimScaleTo(Vector3.one * 2.0f, 1.0f, MadLevelManager.MadiTween.EaseType.easeOutElastic);
			};
			// The same handler becomes onTap and is also added to onMouseDown, so a click or a tap
			// starts sign-in.
			sprite.onMouseDown += sprite.onTap = ( s ) => {
				Social.localUser.Authenticate((bool success)=>
				                              {
					if (success)
						{
							Debug.Log("You've successfully logged in");
							MadLevelManager.MadLevelProfile.SetProfileBoolean("gplay", true);
							sprite.visible = false;

						}
						else
							Debug.Log("Login failed for some reason");
						
				});
				
				
			};
		}
	}

}
