using System;
using MadLevelManager;
using UnityEngine;

// The host's part: gives the game its level list, builds each scene's objects as the scene would
// and runs the engine stand-in's frames. A second run signs in at start from the stored flag.
public static class Program
{
    // The game's level list, as its configuration asset gives it.
    public static MadLevelConfiguration Levels()
    {
        return new MadLevelConfiguration()
            .Add("intro", MadLevel.Type.Other)
            .Add("Level Select Scene", MadLevel.Type.Other)
            .Add("codex", MadLevel.Type.Other)
            .Add("LevelPack1", MadLevel.Type.Other)
            .Add("level1", MadLevel.Type.Level)
            .Add("level2", MadLevel.Type.Level)
            .Add("level3", MadLevel.Type.Level)
            .Add("wormhole1", MadLevel.Type.Level, "WormHole")
            .Add("wormhole2", MadLevel.Type.Level, "WormHole")
            .Add("wormhole3", MadLevel.Type.Level, "WormHole");
    }

    public static void Main()
    {
        MadLevel.activeConfiguration = Levels();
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
