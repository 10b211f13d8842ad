// Stand-in for the Unity engine: PlayerPrefs, kept in memory and saved to one plain text file
// (the path in PLAYERPREFS, else $HOME/.config/unity3d/playerprefs.txt), read on first use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Not in Unity: this empties the in-memory store and sets loaded, so the file is not read
	/// afterwards.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static bool loaded;

		static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS");
				return string.IsNullOrEmpty(path)
					? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "playerprefs.txt")
					: path;
			}
		}

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					if (File.Exists(FilePath))
						foreach (string[] f in File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(f => f.Length == 3))
							prefs[Unescape(f[1])] = f[0] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture)
								: f[0] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)Unescape(f[2]);
				}
				return prefs;
			}
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
		static string Unescape(string s) => s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");

		internal static void Clear()
		{
			prefs.Clear();
			loaded = true;
		}

		public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static void SetFloat(string key, float value) => Prefs[key] = value;
		public static void SetString(string key, string value) => Prefs[key] = value;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static void DeleteAll() => Prefs.Clear();

		/// <summary>
		/// Only this call writes the file, rewriting every key as one tab-separated line; unlike
		/// Unity, nothing is written when the application quits.
		/// </summary>
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, Prefs.Select(p =>
				(p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Escape(p.Key) + "\t"
				+ (p.Value is string s ? Escape(s) : Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
		}
	}
}
