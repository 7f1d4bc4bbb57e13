/*
 * Turns an attached MadSprite into a reset button: hovering scales it to 0.35, leaving returns it
 * to 0.5, and a click or tap resets the level profile and then loads the level select scene.
 */
using System;
using UnityEngine;

namespace MadLevelManager
{
  public class ResetProfileScript : MonoBehaviour
  {

    public bool resetOnRKey;

    void Start()
    {
      MadSprite sprite = gameObject.GetComponent<MadSprite>();

      if (sprite != null)
      {
        sprite.onMouseEnter += new MadSprite.Action((s) =>
        {
          sprite.AnimScaleTo(Vector3.one * 0.35f, 1f, 
            MadiTween.EaseType.easeOutElastic);
        });

        sprite.onMouseExit += new MadSprite.Action((s) =>
        {
          sprite.AnimScaleTo(Vector3.one * 0.5f, 1f, 
            MadiTween.EaseType.easeOutElastic);
        });

        // One handler serves both inputs: it is assigned to onTap and also appended to
        // onMouseDown.
        sprite.onMouseDown += sprite.onTap = new MadSprite.Action((s) =>
        {
          MadLevelProfile.Reset();
          MadLevel.LoadLevelByName("Level Select Scene");
        });
      }
    }

    void Update()
    {
      // this is for testing only
      if (resetOnRKey && Input.GetKeyDown(KeyCode.R))
      {
        MadLevelProfile.Reset();
        MadLevel.ReloadCurrent();
      }
    }
  }
}
