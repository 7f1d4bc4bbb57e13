/*
 * Prints the executing assembly's version string to the console once, when the object starts.
 */
using UnityEngine; using System.Collections; using System.Collections.Generic; using MadLevelManager; using System.Reflection;

public class versionControl : MonoBehaviour {

    

    void Start()
    {
        // The version comes from the assembly metadata in four-part major.minor.build.revision
        // form.
        string verStr = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        MonoBehaviour.print(verStr);
    }


    void Update()
    {
    }
}
