// Stand-in for Unity's assets. Art is blank placeholders that keep only a name and the values the
// scripts set, so the host can show which one is in use.
namespace UnityEngine
{
    public class Shader : Object { public bool isSupported = true; }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Material() { }
        public Material(Shader shader) { name = shader == null ? "Material" : shader.name; }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public enum TextureFormat { RGB24, RGBA32 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }

        /// <summary>Reads from the screen into the texture at (destX, destY); the zone must fit in it.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            if (destX + source.width > width || destY + source.height > height)
                throw new System.ArgumentException("Trying to read pixel out of bounds");
        }

        public void Apply() { }
    }

    public class Sprite : Object { }
    public class Mesh : Object { }
    public class AudioClip : Object { public float length = 1f; }
}
