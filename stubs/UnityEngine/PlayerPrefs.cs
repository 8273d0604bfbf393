// Stand-in for the engine's PlayerPrefs and Resources: prefs are kept in a JSON file in the save
// folder (written at each change, so the next start finds them); Resources reads the Resources
// folder beside the program.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string loadedFrom;

        static string File
        {
            get { return System.IO.Path.Combine(Engine.SaveFolder, "playerprefs.json"); }
        }

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs == null || loadedFrom != File)
                {
                    loadedFrom = File;
                    prefs = System.IO.File.Exists(File)
                        ? JsonConvert.DeserializeObject<Dictionary<string, object>>(System.IO.File.ReadAllText(File))
                        : new Dictionary<string, object>();
                }
                return prefs;
            }
        }

        static void Set(string key, object value)
        {
            Prefs[key] = value;
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Engine.SaveFolder);
            System.IO.File.WriteAllText(File, JsonConvert.SerializeObject(Prefs, Formatting.Indented));
        }

        public static bool HasKey(string key)
        {
            return Prefs.ContainsKey(key);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static int GetInt(string key)
        {
            object value;
            return Prefs.TryGetValue(key, out value) ? System.Convert.ToInt32(value) : 0;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return Prefs.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string dir = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources");
            foreach (string file in Directory.GetFiles(dir, path + ".*"))
            {
                // Always builds a TextAsset, so any other T throws InvalidCastException here;
                // Unity returns null when the asset is of another type.
                return (T)(Object)new TextAsset { name = path, text = System.IO.File.ReadAllText(file) };
            }
            return null;
        }
    }
}
