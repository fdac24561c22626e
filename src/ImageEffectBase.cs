using UnityEngine;

/// <summary>
/// Base class for image effects.
/// </summary>
[AddComponentMenu("")]
[RequireComponent(typeof(Camera))]
public class ImageEffectBase : MonoBehaviour {
	/// Provides a shader property that is set in the inspector 
	/// and a material instantiated from the shader
	public Shader shader;
    private Material m_Material;

    protected virtual void Start()
    {
        // Disable if we don't support image effects
        if (!SystemInfo.supportsImageEffects)
        {
            // The return skips the shader check below.
            enabled = false;
            return;
        }
        // Disable the image effect if the shader can't
        // run on the users graphics card
        if (!shader || !shader.isSupported)
            enabled = false;
    }

    protected Material material {
	    get {
            // The material is created on first access. HideAndDontSave keeps it out of the
            // hierarchy and out of saved scenes, so it must be destroyed explicitly.
            if (m_Material == null)
            {
                m_Material = new Material(shader);
		        m_Material.hideFlags = HideFlags.HideAndDontSave;
            }
            return m_Material;
	    }
	}

    /// <summary>
    /// Disabling destroys the material, and the next access to material creates a new one.
    /// </summary>
    protected virtual void OnDisable() {
        if( m_Material ) {
            DestroyImmediate( m_Material );
        }
    }
}
