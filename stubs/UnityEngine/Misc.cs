// Stand-in for the Unity engine's devices, renderer and small services: Screen, Input, SystemInfo,
// Camera, Canvas, Renderer, Material, GL, textures and sprites, WebCamTexture, PlayerPrefs, the
// script attributes and the enums the project names. A renderer and a device are not rebuilt: they
// keep their values. WebCamTexture.SetFrame hands the camera stand-in the image it shows;
// Input.SetTouches, SetMouseButton and SetKey are what the device reports (SetKey(KeyCode.Escape, ..)
// the phone's back key).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public class ScriptableObject : Object
    {
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum KeyCode
    {
        Return = 13,
        Escape = 27
    }

    public enum TouchPhase
    {
        Began = 0,
        Ended = 3
    }

    public struct Touch
    {
        public TouchPhase phase { get; internal set; }
    }

    // Reports the touches, mouse buttons and keys the stand-in extras set, as the device would: the
    // touches stand until set again, a button's or key's press or release for the next frame only;
    // the pointer position is set by whoever drives the stand-in.
    public static class Input
    {
        private static Touch[] s_Touches = new Touch[0];
        private static readonly bool[] s_ButtonDown = new bool[3], s_ButtonUp = new bool[3];
        private static readonly HashSet<KeyCode> s_KeyDown = new HashSet<KeyCode>(), s_KeyUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }

        public static int touchCount { get { return s_Touches.Length; } }

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_Touches.Length)
            {
                throw new ArgumentException("Index out of bounds.");
            }
            return s_Touches[index];
        }

        // Stand-in extra: the fingers on the screen, a phase each (none: no finger).
        public static void SetTouches(params TouchPhase[] phases)
        {
            s_Touches = Array.ConvertAll(phases, p => new Touch { phase = p });
        }

        // Stand-in extra: a mouse button pressed (true) or released (false), reported in the next frame.
        public static void SetMouseButton(int button, bool down)
        {
            (down ? s_ButtonDown : s_ButtonUp)[button] = true;
        }

        // Stand-in extra: a key of the device (the phone's back key is Escape) pressed (true) or
        // released (false), reported in the next frame.
        public static void SetKey(KeyCode key, bool down)
        {
            (down ? s_KeyDown : s_KeyUp).Add(key);
        }

        internal static void EndFrame()
        {
            Array.Clear(s_ButtonDown, 0, s_ButtonDown.Length);
            Array.Clear(s_ButtonUp, 0, s_ButtonUp.Length);
            s_KeyDown.Clear();
            s_KeyUp.Clear();
        }

        public static bool GetMouseButtonDown(int button) { return s_ButtonDown[button]; }

        public static bool GetMouseButtonUp(int button) { return s_ButtonUp[button]; }

        public static bool GetKeyDown(KeyCode key) { return s_KeyDown.Contains(key); }

        public static bool GetKeyUp(KeyCode key) { return s_KeyUp.Contains(key); }
    }

    // The player may set the screen size (the default is a 1080x1920 phone).
    public static class Screen
    {
        public static int width { get; set; } = 1080;

        public static int height { get; set; } = 1920;
    }

    public static class SystemInfo
    {
        public static string deviceModel { get; } = "Stand-in Device";

        public static string operatingSystem { get; } = Environment.OSVersion.ToString();
    }

    public class Camera : Behaviour
    {
        // The first active camera; Camera.current is only set while a camera renders, which never happens here.
        public static Camera main { get { return (Camera)FindObjectOfType(typeof(Camera)); } }

        public static Camera current { get { return null; } }
    }

    public class Canvas : Behaviour
    {
        [field: SerializeField]
        public float scaleFactor { get; set; } = 1f;
    }

    public class RectOffset
    {
        public int left, right;
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;

        public int renderQueue { get; set; } = -1;

        public bool SetPass(int pass) { return true; }
    }

    public class Renderer : Component
    {
        private Material m_Material;

        // Each renderer has its own material.
        public Material material { get { return m_Material ?? (m_Material = new Material()); } }
    }

    public static class GL
    {
        public const int LINES = 1;

        public static void PushMatrix() { }

        public static void PopMatrix() { }

        public static void LoadOrtho() { }

        public static void Begin(int mode) { }

        public static void End() { }

        public static void Color(Color c) { }

        public static void Vertex3(float x, float y, float z) { }
    }

    public static class RectTransformUtility
    {
        // Overlay canvases: screen points are world points.
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint)
        {
            Rect r = rect.rect;
            Vector3 p = rect.position, s = rect.lossyScale;
            float x = (screenPoint.x - p.x) / s.x, y = (screenPoint.y - p.y) / s.y;
            return x >= r.x && x <= r.xMax && y >= r.y && y <= r.yMax;
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return worldPoint;
        }
    }

    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }

        public virtual int height { get; protected set; }
    }

    // Keeps its pixels; GetRawTextureData lays them out as RGB24 or RGBA32. LoadImage keeps the
    // image bytes (the size is read from a PNG header) and EncodeToPNG hands them back.
    public class Texture2D : Texture
    {
        private readonly TextureFormat m_Format;
        private Color32[] m_Pixels;
        private byte[] m_Image;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            m_Format = textureFormat;
            m_Pixels = new Color32[width * height];
        }

        public void SetPixels32(Color32[] colors)
        {
            m_Pixels = (Color32[])colors.Clone();
        }

        public void Apply()
        {
        }

        public byte[] GetRawTextureData()
        {
            int n = m_Format == TextureFormat.RGB24 ? 3 : 4;
            byte[] data = new byte[m_Pixels.Length * n];
            for (int i = 0; i < m_Pixels.Length; i++)
            {
                data[i * n] = m_Pixels[i].r;
                data[i * n + 1] = m_Pixels[i].g;
                data[i * n + 2] = m_Pixels[i].b;
                if (n == 4)
                {
                    data[i * n + 3] = m_Pixels[i].a;
                }
            }
            return data;
        }

        public bool LoadImage(byte[] data)
        {
            m_Image = data;
            if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
                m_Pixels = new Color32[width * height];
            }
            return data != null && data.Length > 0;
        }

        public byte[] EncodeToPNG()
        {
            return m_Image;
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect };
        }
    }

    public struct WebCamDevice
    {
        public string name { get; internal set; }

        public bool isFrontFacing { get; internal set; }
    }

    // The camera: one back-facing device whose frames are the image last handed to SetFrame.
    public class WebCamTexture : Texture
    {
        private static Color32[] s_Frame = new Color32[16 * 16];
        private static int s_Width = 16, s_Height = 16, s_FrameNumber;
        private int m_SeenFrame = -1;

        public static WebCamDevice[] devices { get; } = { new WebCamDevice { name = "Camera 0", isFrontFacing = false } };

        // Stand-in extra: the image the camera sees from now on.
        public static void SetFrame(int width, int height, Color32[] pixels)
        {
            s_Width = width;
            s_Height = height;
            s_Frame = (Color32[])pixels.Clone();
            s_FrameNumber++;
        }

        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight)
        {
        }

        public bool isPlaying { get; private set; }

        public override int width { get { return s_Width; } }

        public override int height { get { return s_Height; } }

        public int videoRotationAngle { get { return 0; } }

        public bool didUpdateThisFrame
        {
            get
            {
                bool updated = isPlaying && m_SeenFrame != s_FrameNumber;
                m_SeenFrame = s_FrameNumber;
                return updated;
            }
        }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])s_Frame.Clone();
        }

        public Color32[] GetPixels32(Color32[] colors)
        {
            Array.Copy(s_Frame, colors, Math.Min(s_Frame.Length, colors.Length));
            return colors;
        }
    }

    // Kept as "key<TAB>type<TAB>value" lines in PlayerPrefs.txt under Application.persistentDataPath;
    // read on first use, written on every set and on Save.
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> s_Values;
        private static string s_Path;

        private static Dictionary<string, object> Values
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_Values == null || s_Path != path)
                {
                    s_Path = path;
                    s_Values = new Dictionary<string, object>();
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                        {
                            string[] p = line.Split('\t');
                            if (p.Length == 3)
                            {
                                string v = Unescape(p[2]);
                                s_Values[Unescape(p[0])] = p[1] == "i" ? int.Parse(v) : (object)v;
                            }
                        }
                    }
                }
                return s_Values;
            }
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private static void Set(string key, object value)
        {
            Values[key] = value;
            Save();
        }

        public static void Save()
        {
            Dictionary<string, object> values = Values;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "i" : "s";
                sb.Append(Escape(pair.Key)).Append('\t').Append(type).Append('\t').Append(Escape(pair.Value.ToString())).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(s_Path));
            File.WriteAllText(s_Path, sb.ToString(), Encoding.UTF8);
        }

        public static void SetInt(string key, int value) { Set(key, value); }

        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }
}

namespace UnityEngine.UI
{
    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
        }
    }
}
