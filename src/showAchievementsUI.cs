/*
 * Turns the attached MadSprite into a button that opens the platform achievements screen through
 * Social. It scales to 2.2 on hover and to 2 on exit.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class showAchievementsUI : MonoBehaviour {
    void Start () {
        //this if button pressed
        MadSprite sprite = GetComponent<MadSprite>();
        if (sprite != null)
        {
            sprite.onMouseEnter += delegate (MadSprite s) {
                sprite.AnimScaleTo(Vector3.one * 2.2f, 1f, MadiTween.EaseType.easeOutElastic);

            };
            sprite.onMouseExit += delegate(MadSprite s)
            {
                sprite.AnimScaleTo(Vector3.one * 2f, 1f, MadiTween.EaseType.easeOutElastic);
            };

            // onTap receives the combined onMouseDown delegate, so a tap and a mouse press both
            // open the screen.
            sprite.onTap = sprite.onMouseDown += delegate(MadSprite s) {

                Social.ShowAchievementsUI();

            };
        }
        
    }
    /// <summary>
    /// Empty, because all behaviour lives in the handlers.
    /// </summary>
    void Update () {
        

    }
}
