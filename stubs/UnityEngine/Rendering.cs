// Stand-in for the Unity engine: rendering objects (Renderer, MeshRenderer, MeshFilter, Mesh, Material, Shader,
// Texture, Texture2D, RenderTexture, RenderSettings). Inert: they keep the values set on them and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Renderer holds one material array that the shared accessors copy. On first use per renderer,
    /// material and materials swap each entry for a copy named with " (Instance)". The other
    /// classes only store values.
    /// </summary>
    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        bool m_Instanced;

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0) m_Materials = new Material[1];
                m_Materials[0] = value;
            }
        }
        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }
        // The renderer's own copies of its materials, made on first use (as Unity).
        public Material material
        {
            get { Instance(); return sharedMaterial; }
            set { sharedMaterial = value; m_Instanced = true; }
        }
        public Material[] materials
        {
            get { Instance(); return sharedMaterials; }
            set { sharedMaterials = value; m_Instanced = true; }
        }
        void Instance()
        {
            if (m_Instanced) return;
            m_Instanced = true;
            for (int i = 0; i < m_Materials.Length; i++)
                if (m_Materials[i] != null) m_Materials[i] = new Material(m_Materials[i]) { name = m_Materials[i].name + " (Instance)" };
        }
    }

    public class MeshRenderer : Renderer { }

    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;

        public Mesh mesh { get { return m_Mesh ?? (m_Mesh = new Mesh()); } set { m_Mesh = value; } }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public int[] triangles { get; set; } = new int[0];
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_ByName = new Dictionary<string, Shader>();

        // Shaders are names only here: Find gives the one shader object of that name.
        public static Shader Find(string name)
        {
            lock (s_ByName)
            {
                // Unity's Shader.Find gives null for an unknown name, but here any name yields a
                // shader.
                if (!s_ByName.TryGetValue(name, out Shader s) || s == null) s_ByName[name] = s = new Shader { name = name };
                return s;
            }
        }
    }

    public class Material : Object
    {
        Dictionary<string, object> m_Props = new Dictionary<string, object>();

        internal Material() { }   // a prefab file's {"asset": "Material"}
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Props = new Dictionary<string, object>(source.m_Props);
        }

        public Shader shader { get; set; }

        T Get<T>(string name) { return m_Props.TryGetValue(name, out object v) && v is T t ? t : default(T); }
        public void SetFloat(string name, float value) { m_Props[name] = value; }
        public void SetColor(string name, Color value) { m_Props[name] = value; }
        public Color GetColor(string name) { return Get<Color>(name); }
        public void SetVector(string name, Vector4 value) { m_Props[name] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { m_Props[name] = value; }
        public void SetTexture(string name, Texture value) { m_Props[name] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name); }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class RenderTexture : Texture
    {
        internal RenderTexture() { }
        /// <summary>
        /// All three arguments are dropped here, while Unity keeps them as the texture's size and
        /// depth bits.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }
}
