// Stand-in for Unity's PlayerPrefs: typed as Unity's are, and kept in playerprefs.txt in the
// current folder (one "key<TAB>int|float<TAB>value" a line), so a second launch finds them.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string path = "playerprefs.txt";
		static readonly Dictionary<string, object> values = !File.Exists(path) ? new Dictionary<string, object>() :
			File.ReadAllLines(path).Select(line => line.Split('\t')).ToDictionary(f => f[0],
				f => f[1] == "int" ? int.Parse(f[2]) : (object)float.Parse(f[2], CultureInfo.InvariantCulture));

		// A key stored as a float reads as 0 here, as in Unity.
		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;

		public static void SetInt(string key, int value) => Set(key, value);

		public static void SetFloat(string key, float value) => Set(key, value);

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			Save();
		}

		static void Save() => File.WriteAllLines(path, values.Select(p =>
			$"{p.Key}\t{(p.Value is int ? "int" : "float")}\t{string.Format(CultureInfo.InvariantCulture, "{0}", p.Value)}"));
	}
}
