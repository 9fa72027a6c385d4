// Stand-in for the Unity engine: materials and shaders. Nothing is drawn; they hold the values code sets.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        public Shader()
        {
        }

        // No shaders are compiled here: a placeholder carrying the asked name.
        public static Shader Find(string name)
        {
            Shader s = new Shader();
            s.name = name;
            return s;
        }
    }

    public class Material : Object
    {
        Shader m_shader;
        Color m_color = Color.white;
        readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector4> m_vectors = new Dictionary<string, Vector4>();

        public Material()
        {
        }

        public Material(Shader shader)
        {
            m_shader = shader;
        }

        public Material(Material source)
        {
            name = source.name;
            m_shader = source.m_shader;
            m_color = source.m_color;
            m_textures = new Dictionary<string, Texture>(source.m_textures);
            m_offsets = new Dictionary<string, Vector2>(source.m_offsets);
            m_vectors = new Dictionary<string, Vector4>(source.m_vectors);
        }

        public Shader shader { get { return m_shader; } set { m_shader = value; } }
        public Color color { get { return m_color; } set { m_color = value; } }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Texture GetTexture(string propertyName)
        {
            Texture t;
            return m_textures.TryGetValue(propertyName, out t) ? t : null;
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            m_textures[propertyName] = texture;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            m_offsets[propertyName] = offset;
        }

        public void SetVector(string propertyName, Vector4 vector)
        {
            m_vectors[propertyName] = vector;
        }
    }
}
