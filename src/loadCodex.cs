/*
 * Turns the attached MadSprite into a button that opens the codex scene. It grows to full scale on
 * hover and shrinks back to 0.8 when the pointer leaves.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; public class loadCodex : MonoBehaviour {
    void Start () {
        //this if button pressed
        MadSprite sprite = GetComponent<MadSprite>();
        // Without a MadSprite on this object, no handlers are attached and the script has no
        // effect.
        if (sprite != null)
        {
            sprite.onMouseEnter += delegate(MadSprite s) {
                sprite.AnimScaleTo(Vector3.one * 1f, 1f, MadiTween.EaseType.easeOutElastic);
            };
            sprite.onMouseExit += delegate(MadSprite s)
            {
                sprite.AnimScaleTo(Vector3.one * .8f, 1f, MadiTween.EaseType.easeOutElastic);
            };

            // The chained assignment first adds the handler to onMouseDown and then sets onTap to
            // that combined delegate. A tap or a mouse press therefore loads the scene.
            sprite.onTap = sprite.onMouseDown += delegate(MadSprite s) {
                MadLevel.LoadLevelByName("codex");
            };
        }
    }
}
