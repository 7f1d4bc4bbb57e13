using System;
using MadLevelManager;
using UnityEngine;

// The host's part: builds each scene's objects as the scene would and runs the engine stand-in's
// frames. A second run signs in at start from the stored flag.
public static class Program
{
    public static void Main()
    {
        Application.LoadLevel("intro");
        Console.WriteLine("Scene loaded: " + Application.loadedLevelName);
        new GameObject("intro").AddComponent<introLoad>();
        new GameObject("achievements").AddComponent<achieveManager>();
        while (Application.loadedLevelName == "intro") Loop.Frame();
        Console.WriteLine("Scene loaded: " + Application.loadedLevelName);

        GameObject signIn = new GameObject("sign-in");
        MadSprite signInSprite = signIn.AddComponent<MadSprite>();
        signIn.AddComponent<GPservice>();
        GameObject codex = new GameObject("codex");
        MadSprite codexSprite = codex.AddComponent<MadSprite>();
        codex.AddComponent<loadCodex>();
        Loop.Frame();
        Console.WriteLine("Signed in at start: " + Social.localUser.authenticated);

        if (signInSprite.visible) signInSprite.onTap(signInSprite);
        codexSprite.onTap(codexSprite);
        Loop.Frame();
        Console.WriteLine("Scene loaded: " + Application.loadedLevelName);
        Console.WriteLine("Signed in: " + Social.localUser.authenticated);
    }
}
