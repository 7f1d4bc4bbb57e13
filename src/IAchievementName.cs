using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; using System;
/// <summary>
/// T is string on Android and long on iOS.
/// </summary>
public interface IAchievementName<T>
{

    // T – is string(for Android) or long(for iOS)
       
      void aName(T achieveName);

}
