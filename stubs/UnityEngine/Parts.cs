// Stand-in for the Unity engine (Unity 4 scripting API): sound, looks, immediate-mode GUI,
// colliders, wheels, rigid bodies and downloads. Nothing is played, drawn or simulated: each part
// keeps the state the game's scripts set and read, for the host and tests to read back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        /// <summary>True from Play until Stop.</summary>
        public bool isPlaying;
        /// <summary>The clip last played with PlayOneShot.</summary>
        public AudioClip lastOneShot;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public readonly byte[] bytes;

        /// <summary>An image from its file's bytes; a PNG's size is read from its header.</summary>
        public Texture2D(byte[] bytes)
        {
            this.bytes = bytes;
            if (bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
                height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
            }
        }
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1);
        public Texture mainTexture;

        public Material() { }
        public Material(Material source) { color = source.color; mainTexture = source.mainTexture; name = source.name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };

        public Material material { get { return materials[0]; } set { materials[0] = value; } }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        /// <summary>The area in pixels from the bottom left, offset by the object's position as a fraction of the screen.</summary>
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 p = transform.position;
            var area = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            return area.Contains(screenPosition);
        }
    }

    public class GUISkin : Object { }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { normal.background = other.normal.background; }
    }

    /// <summary>Immediate-mode GUI: nothing is drawn; buttons answer the pointer the host gives.</summary>
    public static class GUI
    {
        public static int depth;
        public static GUISkin skin;
        public static Matrix4x4 matrix = Matrix4x4.identity;

        /// <summary>True in the frame where a click (press and release) lands inside the rect.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Input.up && Inside(position, Input.pressedAt) && Inside(position, Input.pointer);
        }

        /// <summary>True while a press inside the rect is held.</summary>
        public static bool RepeatButton(Rect position, string text, GUIStyle style)
        {
            return Input.held && Inside(position, Input.pointer);
        }

        public static void Box(Rect position, string text, GUIStyle style) { }

        static bool Inside(Rect r, Vector3 pixel) { return r.Contains(matrix.InversePoint(pixel)); }
    }

    /// <summary>A box of the given size around its object's position; overlaps send trigger messages.</summary>
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position, reach = (size + other.size) / 2;
            return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
        }

        /// <summary>Against the plane through this collider's object, facing its up.</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 normal = transform.up;
            float facing = Vector3.Dot(ray.direction, normal);
            if (Math.Abs(facing) < 1e-6f) return false;
            float distance = Vector3.Dot(transform.position - ray.origin, normal) / facing;
            if (distance < 0 || distance > maxDistance) return false;
            hitInfo.point = ray.origin + ray.direction * distance;
            hitInfo.normal = normal;
            hitInfo.distance = distance;
            return true;
        }
    }

    public struct WheelHit
    {
        public Vector3 point;
    }

    /// <summary>A wheel over the ground plane y = 0.</summary>
    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float suspensionDistance = 0.1f;

        /// <summary>Grounded within radius and suspension travel of the ground; the hit is straight below.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            Vector3 p = transform.position;
            hit = new WheelHit { point = new Vector3(p.x, 0, p.z) };
            return p.y <= radius + suspensionDistance;
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>Each force added, and where it was applied.</summary>
        public readonly List<Vector3> forces = new List<Vector3>(), positions = new List<Vector3>();

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            forces.Add(force);
            positions.Add(position);
        }
    }

    /// <summary>An HTTP GET, started at once; the http_proxy setting, if any, routes it.</summary>
    public class WWW
    {
        readonly Task<byte[]> download;

        public WWW(string url)
        {
            var handler = new HttpClientHandler();
            string proxy = Environment.GetEnvironmentVariable("http_proxy");
            if (!string.IsNullOrEmpty(proxy)) handler.Proxy = new WebProxy(proxy);
            var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) };
            download = client.GetByteArrayAsync(url);
        }

        public bool isDone { get { return download.IsCompleted; } }

        /// <summary>Waits for the download; empty when it failed.</summary>
        public byte[] bytes
        {
            get
            {
                try { return download.Result; }
                catch (AggregateException) { return new byte[0]; }
            }
        }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public Texture2D texture { get { return new Texture2D(bytes); } }
    }
}
