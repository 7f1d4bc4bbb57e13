/*
 * Makes the attached MadSprite a button that advances to the next level of type Level when it is
 * tapped or clicked. When an extension is present, the extension's continue check decides whether
 * it advances.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager;

public class loadNextLevel : MonoBehaviour {

    void Start () {
        //this if button pressed
        MadSprite sprite = GetComponent<MadSprite>();
        if (sprite != null)
        {

            // Enter and exit both scale to 0.8, so hovering shows no lasting size change.
            sprite.onMouseEnter += delegate (MadSprite s) {
                sprite.AnimScaleTo(Vector3.one * .8f, 1f, MadiTween.EaseType.easeOutElastic);

            };
            sprite.onMouseExit += delegate (MadSprite s) {
                sprite.AnimScaleTo(Vector3.one * .8f, 1f, MadiTween.EaseType.easeOutElastic);
            };

            sprite.onTap = sprite.onMouseDown += delegate (MadSprite s) {



                // With an extension present, CanContinue decides. Otherwise HasNext must find a
                // following level, and when neither condition holds no level loads.
                if (MadLevel.hasExtension && MadLevel.CanContinue())
                {
                    Debug.Log("this");
                    MadLevel.LoadNext(MadLevel.Type.Level);

                }

                else
                {
                    if (MadLevel.HasNext(MadLevel.Type.Level))
                    {
                        Debug.Log("that");
                        MadLevel.LoadNext(MadLevel.Type.Level);
                    }
                    Debug.Log("fukthiss");
                }
            };
        }
    }
    /// <summary>
    /// Empty, because all behaviour lives in the handlers set up in Start.
    /// </summary>
    void Update(){
        

        
    }
}
