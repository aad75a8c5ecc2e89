// Stand-in for Unity's Resources: reads the Resources folder beside the program. A .prefab is
// JSON ({"tag", "components": {"Type": {"field": value}}, "children": {"name": {...}}}), a .png is
// a Texture2D and a .wav an AudioClip; each path is loaded once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load (string path)
		{
			Object found;
			if (loaded.TryGetValue(path, out found)) return found;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".prefab")) found = Prefab(JsonDocument.Parse(File.ReadAllText(file + ".prefab")).RootElement, name, null);
			else if (File.Exists(file + ".png")) found = new Texture2D { name = name };
			else if (File.Exists(file + ".wav")) found = new AudioClip { name = name };
			return loaded[path] = found;
		}

		// A prefab is a GameObject outside the scene.
		static GameObject Prefab (JsonElement e, string name, Transform parent)
		{
			GameObject o = new GameObject(name, false);
			o.transform.parent = parent;
			JsonElement part;
			if (e.TryGetProperty("tag", out part)) o.tag = part.GetString();
			if (e.TryGetProperty("components", out part))
				foreach (JsonProperty c in part.EnumerateObject()) {
					Component component = o.AddComponent(Engine.FindType(c.Name));
					foreach (JsonProperty f in c.Value.EnumerateObject())
						Engine.SetField(component, f.Name, f.Value.ValueKind == JsonValueKind.String ? f.Value.GetString() : f.Value.GetRawText());
				}
			if (e.TryGetProperty("children", out part))
				foreach (JsonProperty c in part.EnumerateObject()) Prefab(c.Value, c.Name, o.transform);
			return o;
		}
	}
}
