// Stand-in for PreviewLabs.PlayerPrefs, a third-party Unity save script that no registry serves.
// Values are held in memory, read back from a file in Application.persistentDataPath on first use,
// and written there by Flush and at a normal process exit. A missing key reads 0 or false.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string file;

		static PlayerPrefs()
		{
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Flush();
		}

		/// <summary>Read again whenever the save folder changes.</summary>
		static Dictionary<string, string> Values
		{
			get {
				var path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
				if (values == null || file != path) {
					file = path;
					values = File.Exists(path)
						? File.ReadAllLines(path).Select(l => l.Split('=', 2)).Where(kv => kv.Length == 2).ToDictionary(kv => kv[0], kv => kv[1])
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

		public static int GetInt(string key) => Values.TryGetValue(key, out var s) && int.TryParse(s, out var v) ? v : 0;

		public static void SetBool(string key, bool value) { Values[key] = value ? "true" : "false"; }

		public static bool GetBool(string key) => Values.TryGetValue(key, out var s) && s == "true";

		public static void Flush()
		{
			if (values == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}
}
