/*
 * Outcomes of a native dialog. poprate.cs acts on RATED, REMIND and DECLINED and leaves the other
 * outcomes unhandled.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager;
using UnityEngine.SocialPlatforms.Impl;

public enum MNDialogResult{

    YES,

    NO,

    RATED,

    REMIND,

    DECLINED,

    CLOSED

}
