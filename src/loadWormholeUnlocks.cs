/*
 * Makes the attached MadSprite a button that loads the LevelPack1 scene. It scales to 0.5 on hover
 * and to 0.3 when the pointer leaves.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class loadWormholeUnlocks : MonoBehaviour {
    void Start () {
        //this if button pressed
        MadSprite sprite = GetComponent<MadSprite>();
        if (sprite != null)
        {
            sprite.onMouseEnter += delegate(MadSprite s) {
                sprite.AnimScaleTo(Vector3.one * .5f, 1f, MadiTween.EaseType.easeOutElastic);
            };
            sprite.onMouseExit += delegate(MadSprite s)
            {
                sprite.AnimScaleTo(Vector3.one * .3f, 1f, MadiTween.EaseType.easeOutElastic);
            };

            // onTap is set to the combined onMouseDown delegate, so a tap runs the same scene load
            // as a mouse press.
            sprite.onTap = sprite.onMouseDown += delegate(MadSprite s) {
                MadLevel.LoadLevelByName("LevelPack1");
            };
        }
    }
}
