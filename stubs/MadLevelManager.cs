// Replacement for the level manager plugin: the level configuration, the player's profile kept in
// PlayerPrefs, level queries, scene loads through the engine, and the sprites whose delegates the
// host invokes for a hover or a tap.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace MadLevelManager
{
    // The game's level list, in order, read from LevelConfiguration.txt in the program's folder as the
    // plugin reads its configuration asset: a level a line, its name, its type and its group where it
    // isn't the default.
    public class MadLevelConfiguration
    {
        public class Level
        {
            public string name;
            public MadLevel.Type type;
            public string groupName;
        }

        public readonly List<Level> levels = new List<Level>();

        public static MadLevelConfiguration Load()
        {
            MadLevelConfiguration configuration = new MadLevelConfiguration();
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "LevelConfiguration.txt")))
            {
                string[] fields = line.Split(',').Select(f => f.Trim()).ToArray();
                configuration.levels.Add(new Level
                {
                    name = fields[0],
                    type = (MadLevel.Type)Enum.Parse(typeof(MadLevel.Type), fields[1]),
                    groupName = fields.Length > 2 ? fields[2] : MadLevel.defaultGroupName
                });
            }
            return configuration;
        }
    }

    public static class MadLevel
    {
        public enum Type
        {
            Other,
            Level
        }

        public const string defaultGroupName = "(default)";
        public static MadLevelConfiguration activeConfiguration = MadLevelConfiguration.Load();

        private static MadLevelConfiguration.Level currentLevel
        {
            get { return activeConfiguration.levels.FirstOrDefault(l => l.name == Application.loadedLevelName); }
        }

        public static string currentLevelName { get { return Application.loadedLevelName; } }

        public static string currentGroupName
        {
            get { return currentLevel == null ? defaultGroupName : currentLevel.groupName; }
        }

        // No level of this configuration has an extension.
        public static bool hasExtension { get { return false; } }

        public static bool CanContinue()
        {
            return false;
        }

        public static void LoadLevelByName(string levelName)
        {
            if (activeConfiguration.levels.Any(l => l.name == levelName)) Application.LoadLevel(levelName);
            else Debug.LogError("Level not found: " + levelName);
        }

        public static void ReloadCurrent()
        {
            LoadLevelByName(currentLevelName);
        }

        private static MadLevelConfiguration.Level Next(Type levelType)
        {
            return activeConfiguration.levels.SkipWhile(l => l != currentLevel).Skip(1).FirstOrDefault(l => l.type == levelType);
        }

        public static bool HasNext(Type levelType)
        {
            return Next(levelType) != null;
        }

        public static void LoadNext(Type levelType)
        {
            LoadLevelByName(Next(levelType).name);
        }
    }

    public static class MadLevelProfile
    {
        public static bool GetProfileBoolean(string name) { return PlayerPrefs.GetInt("profile " + name) != 0; }
        public static void SetProfileBoolean(string name, bool value) { PlayerPrefs.SetInt("profile " + name, value ? 1 : 0); }
        public static float GetProfileFloat(string name, float defaultValue = 0) { return PlayerPrefs.GetFloat("profile " + name, defaultValue); }
        public static void SetProfileFloat(string name, float value) { PlayerPrefs.SetFloat("profile " + name, value); }
        public static int GetProfileInteger(string name) { return PlayerPrefs.GetInt("profile " + name); }
        public static void SetProfileInteger(string name, int value) { PlayerPrefs.SetInt("profile " + name, value); }
        public static string GetProfileString(string name) { return PlayerPrefs.GetString("profile " + name); }
        public static void SetProfileString(string name, string value) { PlayerPrefs.SetString("profile " + name, value); }

        public static float GetLevelFloat(string levelName, string name) { return PlayerPrefs.GetFloat("level " + levelName + " " + name); }
        public static void SetLevelFloat(string levelName, string name, float value) { PlayerPrefs.SetFloat("level " + levelName + " " + name, value); }

        // Level properties such as Star_1, on or off.
        public static bool IsLevelPropertyEnabled(string levelName, string property) { return PlayerPrefs.GetInt("property " + levelName + " " + property) != 0; }
        public static void SetLevelPropertyEnabled(string levelName, string property, bool value) { PlayerPrefs.SetInt("property " + levelName + " " + property, value ? 1 : 0); }

        public static void Reset()
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public class MadLevelQuery
    {
        private IEnumerable<MadLevelConfiguration.Level> levels = MadLevel.activeConfiguration.levels;

        public MadLevelQuery ForGroup(string groupName)
        {
            levels = levels.Where(l => l.groupName == groupName);
            return this;
        }

        public MadLevelQuery ForLevel(string levelName)
        {
            levels = levels.Where(l => l.name == levelName);
            return this;
        }

        public MadLevelQuery OfLevelType(MadLevel.Type levelType)
        {
            levels = levels.Where(l => l.type == levelType);
            return this;
        }

        public int CountLevels()
        {
            return levels.Count();
        }

        public PropertyQuery SelectProperty(params string[] properties)
        {
            return new PropertyQuery { levels = levels, properties = properties };
        }

        public class PropertyQuery
        {
            internal IEnumerable<MadLevelConfiguration.Level> levels;
            internal string[] properties;

            // The properties that are on, over the selected levels.
            public int CountEnabled()
            {
                return levels.Sum(l => properties.Count(p => MadLevelProfile.IsLevelPropertyEnabled(l.name, p)));
            }
        }
    }

    public class MadiTween
    {
        public enum EaseType
        {
            easeOutElastic
        }
    }

    public class MadSprite : MonoBehaviour
    {
        public delegate void Action(MadSprite sprite);

        public Action onMouseEnter;
        public Action onMouseExit;
        public Action onMouseDown;
        public Action onTap;
        public bool visible = true;

        // The tween ends at once: no frames are drawn.
        public void AnimScaleTo(Vector3 scale, float speed, MadiTween.EaseType easeType)
        {
            transform.localScale = scale;
        }
    }

    public class MadText : MadSprite
    {
        public string text = "";
    }
}
