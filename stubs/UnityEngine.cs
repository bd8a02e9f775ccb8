// Stand-in for the Unity engine, not rebuilt here: only the members ResourceLoader calls. Resources
// reads assets from ./Resources as Unity reads Assets/Resources; a file's extension gives its type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine.UI {}

namespace UnityEngine {
	public class Object {}
	public class AudioClip : Object {}
	public class Sprite : Object {}

	public class TextAsset : Object {
		public string text;
		public override string ToString() { return text; }
	}

	public static class Resources {
		public static Object Load(string path, Type type) {
			string file = Path.Combine("Resources", path);
			List<Object> found = find(Path.GetDirectoryName(file), Path.GetFileName(file) + ".*", type);
			return found.Count > 0 ? found[0] : null;
		}

		public static Object[] LoadAll(string path, Type type) {
			return find(Path.Combine("Resources", path), "*", type).ToArray();
		}

		static List<Object> find(string folder, string pattern, Type type) {
			List<Object> assets = new List<Object>();
			if(!Directory.Exists(folder))
				return assets;
			foreach(string file in Directory.GetFiles(folder, pattern)) {
				Object asset = fromFile(file);
				if(type.IsInstanceOfType(asset))
					assets.Add(asset);
			}
			return assets;
		}

		static Object fromFile(string file) {
			switch(Path.GetExtension(file)) {
				// These stub assets carry no file data, unlike Unity's AudioClip and Sprite, which
				// hold the decoded sound or image.
				case ".wav": case ".ogg": return new AudioClip();
				case ".png": case ".jpg": return new Sprite();
				case ".json": case ".txt": return new TextAsset { text = File.ReadAllText(file) };
			}
			return null;
		}
	}

	public static class JsonUtility {
		public static T FromJson<T>(string json) {
			return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
		}
	}
}
