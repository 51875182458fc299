// Stand-in for the Unity engine, not Unity's code: shaders found among the shipped .shader files,
// materials, textures, meshes, renderers and cameras. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        private static Dictionary<string, Shader> shipped;

        /// <summary>
        /// Finds a .shader file under the program's Shaders folder by its Shader "name" line; any
        /// other name gives null.
        /// </summary>
        public static Shader Find(string name)
        {
            // Unity also knows its built-in shaders. Here a name is found only if a shipped file
            // declares it, and the folder is scanned once, on the first call.
            if (shipped == null)
            {
                var folder = Path.Combine(AppContext.BaseDirectory, "Shaders");
                var files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.shader", SearchOption.AllDirectories) : new string[0];

                shipped = files
                    .Select(file => Regex.Match(File.ReadAllText(file), "Shader\\s+\"([^\"]+)\""))
                    .Where(match => match.Success)
                    .ToDictionary(match => match.Groups[1].Value, match => new Shader { name = match.Groups[1].Value });
            }

            return shipped.TryGetValue(name, out var shader) ? shader : null;
        }
    }

    public sealed class Material : Object
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            if (shader == null) throw new ArgumentNullException(nameof(shader));

            this.shader = shader;
        }

        public Shader shader { get; }

        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get; set; }
        /// <summary>
        /// Unity keeps the offset and scale with the _MainTex property, and its default scale is
        /// (1, 1); here both are plain properties that start at (0, 0).
        /// </summary>
        public Vector2 mainTextureScale { get; set; }

        public void SetColor(string name, Color value) => properties[name] = value;
        public Color GetColor(string name) => Get<Color>(name);

        public void SetFloat(string name, float value) => properties[name] = value;
        public float GetFloat(string name) => Get<float>(name);

        // Like Unity, an int is kept as a float.
        public void SetInt(string name, int value) => properties[name] = (float)value;
        public int GetInt(string name) => (int)Get<float>(name);

        public void SetTexture(string name, Texture value) => properties[name] = value;
        public Texture GetTexture(string name) => Get<Texture>(name);

        private T Get<T>(string name) => properties.TryGetValue(name, out var value) ? (T)value : default;
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public sealed class Texture2D : Texture
    {
        private readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixels(Color[] colors) => colors.CopyTo(pixels, 0);

        public Color[] GetPixels() => (Color[])pixels.Clone();

        // There is no graphics card to upload the pixels to.
        public void Apply() {}
    }

    public sealed class Mesh : Object
    {
        private Vector3[] mesh_vertices = new Vector3[0];
        private int[] mesh_triangles = new int[0];

        /// <summary>
        /// Unity copies the array both ways; here the mesh keeps and hands out the caller's own
        /// array.
        /// </summary>
        public Vector3[] vertices { get => mesh_vertices; set => mesh_vertices = value; }
        public Vector3[] normals { get; set; }
        public Vector2[] uv { get; set; }
        /// <summary>
        /// Here bounds change only through RecalculateBounds; Unity also sets them when triangles
        /// are assigned and lets them be set directly.
        /// </summary>
        public Bounds bounds { get; private set; }

        /// <summary>
        /// Indices past the vertex count are rejected, as Unity rejects them.
        /// </summary>
        public int[] triangles
        {
            get => mesh_triangles;
            set
            {
                if (value.Any(index => index < 0 || index >= mesh_vertices.Length))
                    throw new ArgumentException("Mesh.triangles is out of bounds of the vertices");

                mesh_triangles = value;
            }
        }

        public void RecalculateBounds()
        {
            if (mesh_vertices.Length == 0) { bounds = new Bounds(); return; }

            var min = new Vector3(mesh_vertices.Min(v => v.x), mesh_vertices.Min(v => v.y), mesh_vertices.Min(v => v.z));
            var max = new Vector3(mesh_vertices.Max(v => v.x), mesh_vertices.Max(v => v.y), mesh_vertices.Max(v => v.z));

            bounds = new Bounds((min + max) * 0.5f, max - min);
        }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public sealed class MeshRenderer : Component
    {
        public Material sharedMaterial { get; set; }
        public bool receiveShadows { get; set; } = true;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
    }

    public sealed class Camera : Component
    {
        public float orthographicSize { get; set; } = 5f;
        /// <summary>
        /// Unity works out the aspect from the screen or render target; here it stays 1 until it is
        /// set, so CalculateOrthographic.Bounds gives a 10 by 10 square at the default size of 5.
        /// </summary>
        public float aspect { get; set; } = 1f;
    }
}
