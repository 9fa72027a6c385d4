// Stand-in for the Unity engine: renderers. Nothing is drawn; they hold their materials and settings.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        bool m_enabled = true;
        Material[] m_sharedMaterials = new Material[0];
        bool m_instanced;

        public Renderer()
        {
        }

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }

        public Material sharedMaterial
        {
            get { return m_sharedMaterials.Length > 0 ? m_sharedMaterials[0] : null; }
            set
            {
                if (m_sharedMaterials.Length == 0) m_sharedMaterials = new Material[1];
                m_sharedMaterials[0] = value;
                m_instanced = false;
            }
        }

        public Material[] sharedMaterials
        {
            get { return m_sharedMaterials; }
            set
            {
                m_sharedMaterials = value ?? new Material[0];
                m_instanced = false;
            }
        }

        // The first use gives this renderer its own copy of the shared material, as the engine does.
        public Material material
        {
            get
            {
                if (!m_instanced)
                {
                    Material source = sharedMaterial;
                    Material copy = source != null ? new Material(source) : new Material();
                    if (source != null) copy.name = source.name + " (Instance)";
                    sharedMaterial = copy;
                    m_instanced = true;
                }
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                m_instanced = true;
            }
        }

        // A clone shares the materials and makes its own instance on first use of material.
        internal override void OnInstantiated(Component original, Dictionary<Object, Object> map)
        {
            m_instanced = false;
        }
    }

    public class MeshRenderer : Renderer
    {
        public MeshRenderer()
        {
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        Transform[] m_bones = new Transform[0];
        bool m_updateWhenOffscreen;

        public SkinnedMeshRenderer()
        {
        }

        public Transform[] bones { get { return m_bones; } set { m_bones = value; } }
        public bool updateWhenOffscreen { get { return m_updateWhenOffscreen; } set { m_updateWhenOffscreen = value; } }
    }
}
