// Stand-in for the Unity engine, not Unity's code: assets loaded from the program's Resources
// folder as JSON, audio that makes no sound, and text meshes.
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class ScriptableObject : Object {}

    public static class Resources
    {
        /// <summary>
        /// Reads Resources/path.json and fills the asset's public fields from it; null when there
        /// is no such file.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!File.Exists(file)) return null;

            var asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = Path.GetFileName(path);

            using (var document = JsonDocument.Parse(File.ReadAllText(file)))
            {
                foreach (var property in document.RootElement.EnumerateObject())
                {
                    var field = typeof(T).GetField(property.Name);
                    field?.SetValue(asset, property.Value.Deserialize(field.FieldType));
                }
            }

            return asset;
        }
    }

    public sealed class AudioClip : Object {}

    public sealed class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;

        // There is no sound device: playing makes no sound.
        public void Play() {}
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
