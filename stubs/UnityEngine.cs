// Stand-in for Unity (UnityEngine): not the engine, only the members that this game's scripts call,
// behaving as Unity does where the scripts rely on it, and the frame loop (Engine) that the start
// program drives in Unity's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class TextArea : Attribute { }

    public enum KeyCode { Space, Alpha1, Alpha2, T, D, B, S, Escape, W, Q }

    public class Sprite
    {
        public string name;
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip
    {
        public string name;
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public static class Debug
    {
        /// <summary>
        /// Discards the message here. Unity writes it to the console.
        /// </summary>
        public static void Log(object message) { }
    }

    public static class Screen
    {
        // Nothing to resize here.
        public static void SetResolution(int width, int height, bool fullscreen) { }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 s here. In Unity it is the measured length of the previous frame.
        /// </summary>
        public static float deltaTime => Engine.フレーム秒;
    }

    public static class Random
    {
        static System.Random 乱数 = new System.Random();
        // max is excluded; min comes back when max is not above min.
        public static int Range(int min, int max) => max <= min ? min : 乱数.Next(min, max);
    }

    /// <summary>Fed from outside (the start program, tests): each press lasts one frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> キー = new HashSet<KeyCode>();
        static readonly HashSet<int> ボタン = new HashSet<int>();
        /// <summary>
        /// True only during the frame after 押す, just like GetKeyDown. In Unity GetKey stays true
        /// for as long as the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => キー.Contains(key);
        public static bool GetKeyDown(KeyCode key) => キー.Contains(key);
        public static bool GetMouseButton(int button) => ボタン.Contains(button);
        public static bool GetMouseButtonDown(int button) => ボタン.Contains(button);
        public static void 押す(KeyCode key) => キー.Add(key);
        public static void 押す(int button) => ボタン.Add(button);
        internal static void 離す() { キー.Clear(); ボタン.Clear(); }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions 設定 = new JsonSerializerOptions { IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), 設定);
        // Fields that the JSON names are overwritten; the others keep their values.
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            foreach (KeyValuePair<string, JsonNode> 項目 in JsonNode.Parse(json).AsObject())
            {
                FieldInfo f = objectToOverwrite.GetType().GetField(項目.Key);
                f?.SetValue(objectToOverwrite, 項目.Value.Deserialize(f.FieldType, 設定));
            }
        }
    }

    public class WaitForSeconds
    {
        public readonly float 秒;
        public WaitForSeconds(float seconds) { 秒 = seconds; }
    }

    public class WaitUntil
    {
        public readonly Func<bool> 条件;
        public WaitUntil(Func<bool> predicate) { 条件 = predicate; }
    }

    public class Coroutine
    {
        internal MonoBehaviour 持ち主;
        internal string 名前;
        internal IEnumerator 中身;
        internal object 待ち;
        internal double 時刻;
        internal bool 終了;
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> 部品 = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// The second argument here is a parent. Unity's constructor takes component types in that
        /// place and has no parent parameter.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            transform.parent = parent?.transform;
            parent?.transform.子.Add(transform);
            Engine.オブジェクト.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool 前 = activeInHierarchy;
            activeSelf = value;
            if (!Engine.読込中 && 前 != activeInHierarchy) Engine.切替(this, value);
        }

        public T GetComponent<T>() => 部品.OfType<T>().FirstOrDefault();
        public Component[] GetComponents() => 部品.ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            Engine.直列化初期値(c);
            部品.Add(c);
            return c;
        }

        /// <summary>
        /// Any tag string is accepted, and one that matches nothing gives null. Unity throws for a
        /// tag not defined in the project's tag list.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.オブジェクト.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Transform parent;
        internal readonly List<Transform> 子 = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            // Adds the parents' local positions only. Unity also applies the parents' rotation and
            // scale.
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Velocity only moves the object each frame here, with no gravity, mass or collisions.
        /// Unity's dynamic bodies fall under gravity by default.
        /// </summary>
        public Vector2 velocity;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool enabled = true;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> 値 = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => 値[name] = value;
        public bool GetBool(string name) => 値.TryGetValue(name, out bool v) && v;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float 音量 = 1;
        bool 再生中;
        double 単発終了;
        public AudioClip 最後の音;
        public float 最後の音量;

        public float volume { get => 音量; set => 音量 = Math.Clamp(value, 0f, 1f); }
        public bool isPlaying => 再生中 || Engine.時刻 < 単発終了;
        public void Play() { 再生中 = true; 最後の音 = clip; }
        public void Stop() { 再生中 = false; 単発終了 = 0; }
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            単発終了 = Engine.時刻 + clip.length;
            最後の音 = clip;
            最後の音量 = volumeScale;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool 起床済み, 開始済み;

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = GetType().GetMethod(methodName, Engine.全部);
            return Engine.コルーチン開始(this, methodName, (IEnumerator)m.Invoke(this, null));
        }

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.コルーチン開始(this, null, routine);

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Engine.コルーチン.Where(c => c.持ち主 == this && c.名前 == methodName)) c.終了 = true;
        }

        public void Invoke(string methodName, float time) => Engine.予約.Add((this, methodName, Engine.時刻 + time));
    }

    /// <summary>
    /// The host's frame loop, in Unity's order: physics, Start, Update, coroutines, Invoke. Scenes are
    /// built by the delegates registered with SceneManager.登録.
    /// </summary>
    public static class Engine
    {
        public const float フレーム秒 = 1f / 60;
        internal const BindingFlags 全部 = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public static double 時刻;
        public static readonly List<GameObject> オブジェクト = new List<GameObject>();
        internal static readonly List<Coroutine> コルーチン = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour 相手, string 名前, double 時刻)> 予約 = new List<(MonoBehaviour, string, double)>();
        internal static bool 読込中;
        internal static string 次のシーン;
        public static string 今のシーン;
        static readonly Dictionary<(Type, string), MethodInfo> 手続き表 = new Dictionary<(Type, string), MethodInfo>();

        static void 呼ぶ(MonoBehaviour b, string 名前)
        {
            (Type, string) 鍵 = (b.GetType(), 名前);
            if (!手続き表.TryGetValue(鍵, out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod(名前, 全部 | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                手続き表[鍵] = m;
            }
            m?.Invoke(b, null);
        }

        static bool 生きている(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        static void 起こす(GameObject o)
        {
            foreach (MonoBehaviour b in o.部品.OfType<MonoBehaviour>().ToList())
            {
                if (!b.起床済み) { b.起床済み = true; 呼ぶ(b, "Awake"); }
                if (b.enabled) 呼ぶ(b, "OnEnable");
            }
        }

        // Unity's OnEnable/OnDisable for the object and its active children; a deactivated object's
        // coroutines stop.
        internal static void 切替(GameObject o, bool 有効, bool 根 = true)
        {
            if (!根 && !o.activeSelf) return;
            if (有効) 起こす(o);
            else
            {
                foreach (MonoBehaviour b in o.部品.OfType<MonoBehaviour>().Where(b => b.enabled)) 呼ぶ(b, "OnDisable");
                コルーチン.ForEach(c => c.終了 |= c.持ち主.gameObject == o);
            }
            foreach (Transform t in o.transform.子) 切替(t.gameObject, 有効, false);
        }

        // As Unity's serializer does: [Serializable] classes, arrays and lists in fields start non-null.
        internal static void 直列化初期値(Component c)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(全部 | BindingFlags.DeclaredOnly))
                {
                    if (f.GetValue(c) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    Type ft = f.FieldType;
                    if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                    else if (ft.IsClass && ft.IsDefined(typeof(SerializableAttribute)) && ft != typeof(string) && ft.GetConstructor(Type.EmptyTypes) != null) f.SetValue(c, Activator.CreateInstance(ft));
                }
            }
        }

        internal static Coroutine コルーチン開始(MonoBehaviour b, string 名前, IEnumerator 中身)
        {
            Coroutine c = new Coroutine { 持ち主 = b, 名前 = 名前, 中身 = 中身 };
            コルーチン.Add(c);
            進める(c);
            return c;
        }

        static void 進める(Coroutine c)
        {
            if (!c.中身.MoveNext()) { c.終了 = true; return; }
            c.待ち = c.中身.Current;
            c.時刻 = 時刻;
        }

        static bool 再開できる(Coroutine c)
        {
            if (時刻 <= c.時刻) return false;
            if (c.待ち is WaitForSeconds w) return 時刻 >= c.時刻 + w.秒 - 1e-6;
            if (c.待ち is WaitUntil u) return u.条件();
            return true;
        }

        /// <summary>Builds the named scene with its registered builder, then wakes its active objects.</summary>
        public static void 読み込む(string 名前)
        {
            次のシーン = null;
            今のシーン = 名前;
            オブジェクト.Clear();
            コルーチン.Clear();
            予約.Clear();
            読込中 = true;
            try { SceneManagement.SceneManager.シーン[名前](); }
            finally { 読込中 = false; }
            foreach (GameObject o in オブジェクト.ToList())
            {
                if (o.activeInHierarchy) 起こす(o);
            }
        }

        /// <summary>One frame.</summary>
        public static void フレーム()
        {
            時刻 += フレーム秒;
            List<Component> 全部品 = オブジェクト.SelectMany(o => o.部品).ToList();
            foreach (Rigidbody2D r in 全部品.OfType<Rigidbody2D>().Where(r => r.gameObject.activeInHierarchy))
            {
                r.transform.localPosition += r.velocity * フレーム秒;
            }
            List<MonoBehaviour> 振る舞い = 全部品.OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in 振る舞い.Where(b => !b.開始済み))
            {
                if (生きている(b)) { b.開始済み = true; 呼ぶ(b, "Start"); }
            }
            foreach (MonoBehaviour b in 振る舞い)
            {
                if (b.開始済み && 生きている(b)) 呼ぶ(b, "Update");
            }
            foreach (Coroutine c in コルーチン.ToList())
            {
                if (!c.終了 && 再開できる(c)) 進める(c);
            }
            コルーチン.RemoveAll(c => c.終了);
            foreach (var 件 in 予約.Where(件 => 件.時刻 <= 時刻 + 1e-6).ToList())
            {
                予約.Remove(件);
                呼ぶ(件.相手, 件.名前);
            }
            Input.離す();
            if (次のシーン != null) 読み込む(次のシーン);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static readonly Dictionary<string, Action> シーン = new Dictionary<string, Action>();

        /// <summary>Whoever builds the scenes (the start program) registers each by name.</summary>
        public static void 登録(string name, Action build) => シーン[name] = build;
        public static void LoadScene(string sceneName) => Engine.次のシーン = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.今のシーン };
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer
    {
        readonly Dictionary<string, float> 値 = new Dictionary<string, float>();
        /// <summary>
        /// Stores any name and returns true. Unity returns false for a name that is not an exposed
        /// parameter of the mixer.
        /// </summary>
        public bool SetFloat(string name, float value) { 値[name] = value; return true; }
        public bool GetFloat(string name, out float value) => 値.TryGetValue(name, out value);
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public Image image;
    }

    public class Slider : Behaviour
    {
        float 値;
        public Action<float> onValueChanged;
        public float value
        {
            get => 値;
            // Not clamped here. Unity's Slider clamps value to minValue..maxValue, which is 0 to 1
            // by default.
            set { if (値 == value) return; 値 = value; onValueChanged?.Invoke(value); }
        }
    }
}
