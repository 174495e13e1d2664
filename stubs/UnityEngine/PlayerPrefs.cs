// Stand-in for Unity's PlayerPrefs: saved keys, kept in PlayerPrefs.txt beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public class PlayerPrefs {
	static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
	static Dictionary<string, string> prefs;

	static Dictionary<string, string> Prefs() {
		if (prefs == null) {
			prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}
		return prefs;
	}

	public static bool HasKey(string key) => Prefs().ContainsKey(key);

	public static string GetString(string key) => Prefs().TryGetValue(key, out string value) ? value : "";

	public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;

	public static void SetInt(string key, int value) => SetString(key, value.ToString());

	public static void SetString(string key, string value) {
		Prefs()[key] = value;
		// Every set is written to the file at once, whereas Unity keeps changes in memory until
		// PlayerPrefs.Save or quit.
		File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
	}

	public static void DeleteAll() {
		prefs = new Dictionary<string, string>();
		File.Delete(file);
	}
}
