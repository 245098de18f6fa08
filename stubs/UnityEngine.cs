// A plain stand-in for the Unity engine, which is not rebuilt here. It holds only the members that
// src/_Tool_MiniMap.cs calls and renders nothing, so every tile it hands back is blank.
namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(Object obj)
        {
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
    }

    public class Camera : Object
    {
        public Transform transform = new Transform();
        public RenderTexture targetTexture;

        /// <summary>
        /// This is empty, unlike Unity, which draws the camera's view into targetTexture.
        /// </summary>
        public void Render()
        {
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public enum TextureFormat
    {
        RGB24
    }

    public class RenderTexture : Object
    {
        public static RenderTexture active;

        public RenderTexture(int width, int height, int depth)
        {
        }
    }

    public class Texture2D : Object
    {
        private int width;
        private int height;
        private byte[] data;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            this.data = new byte[width * height * 3];
        }

        /// <summary>
        /// This is empty, unlike Unity, which copies pixels from RenderTexture.active.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public byte[] EncodeToPNG()
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                new StbImageWriteSharp.ImageWriter().WritePng(this.data, this.width, this.height, StbImageWriteSharp.ColorComponents.RedGreenBlue, stream);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// dataPath is a settable field here, unlike Unity's read-only property, so tests can redirect
    /// it.
    /// </summary>
    public static class Application
    {
        // A Unity project's Assets folder; here Assets under the current folder.
        public static string dataPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Assets");
    }
}
