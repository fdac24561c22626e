// Stand-in for Unity's built-in components. They keep the state the scripts set and read; there is
// no rendering, physics or audio output here. An AudioSource prints the clip it plays.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum RenderingPath { UsePlayerSettings, VertexLit, Forward, DeferredShading }
    public enum LightShadows { None, Hard, Soft }
    public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic }
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float farClipPlane = 1000f;
        public RenderingPath renderingPath = RenderingPath.UsePlayerSettings;

        /// <summary>The enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
        public LightShadows shadows;
        public LightShadowResolution shadowResolution;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public bool useGravity = true;
        public bool isKinematic;
        public CollisionDetectionMode collisionDetectionMode;

        /// <summary>Only the impulse is modelled: it changes velocity by force / mass, in the body's own axes.</summary>
        public void AddRelativeForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.Impulse && !isKinematic) velocity = velocity + transform.rotation * force / mass;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = new Material[0];
        public Material material
        {
            get { return materials.Length > 0 ? materials[0] : null; }
            set { if (materials.Length == 0) materials = new Material[1]; materials[0] = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class MeshFilter : Component { public Mesh mesh; }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1f;
        public float volume = 1f;
        double playingUntil;
        bool looping;

        /// <summary>True while a clip plays: a looped one until Stop, any other for its length.</summary>
        public bool isPlaying { get { return looping || Engine.realTime < playingUntil; } }

        public void Play()
        {
            looping = loop;
            Sound(clip);
        }

        public void PlayOneShot(AudioClip shot) { Sound(shot); }

        public void Stop() { looping = false; playingUntil = 0; }

        void Sound(AudioClip c)
        {
            if (c == null) return;
            playingUntil = System.Math.Max(playingUntil, Engine.realTime + c.length);
            Engine.Out.WriteLine("sound " + name + ": " + c.name + (looping ? " (loop)" : ""));
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}
