// Stand-in for CodeStage Anti-Cheat Toolkit (ACTk): ObscuredPrefs keeps its values through PlayerPrefs
// (not encrypted here). Detectors and Common only need to exist as namespaces.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
        public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }
        public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }
        public static float GetFloat(string key) { return PlayerPrefs.GetFloat(key); }
        public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value); }
        public static string GetString(string key) { return PlayerPrefs.GetString(key); }
        public static bool HasKey(string key) { return PlayerPrefs.HasKey(key); }
        public static void DeleteKey(string key) { PlayerPrefs.DeleteKey(key); }
    }
}

namespace CodeStage.AntiCheat.Detectors { internal static class NamespaceMarker { } }
namespace CodeStage.AntiCheat.Common { internal static class NamespaceMarker { } }
