// Stand-in for the Unity engine (UnityEngine and its modules Events, AI, SceneManagement).
// Not the engine: a plain player loop and the members that the game's scripts and the host
// program call, written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>The first component of type T on an object active in the hierarchy.</summary>
        public static T FindAnyObjectByType<T>() where T : Object
        {
            // The first match in creation order is returned; Unity makes no promise about which
            // match `FindAnyObjectByType` gives.
            foreach (GameObject objeto in PlayerLoop.objetos.ToList())
                if (objeto.activeInHierarchy && objeto.GetComponent<T>() is T achado)
                    return achado;
            return null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        bool ativo = true;
        public int layer;
        public Transform transform { get; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (Type tipo in components.Where(t => t != typeof(RectTransform)))
                AddComponent(tipo);
            PlayerLoop.objetos.Add(this);
        }

        public bool activeSelf => ativo;
        public bool activeInHierarchy => ativo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => ativo = value;

        public Component AddComponent(Type type)
        {
            // Neither `Awake` nor `OnEnable` runs here, unlike Unity, which calls them as soon as
            // a component is added to an active object; `RequireComponent` is not read either, so
            // no required component gets added.
            Component componente = (Component)Activator.CreateInstance(type);
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
        public IEnumerable<Component> GetComponents() => componentes;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>The engine's own work on this component each frame, after the Updates.</summary>
        internal virtual void Passo() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool iniciado;
    }

    public class ScriptableObject : Object { }

    public class Transform : Component, IEnumerable
    {
        Transform pai;
        readonly List<Transform> filhos = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent => pai;

        public void SetParent(Transform novoPai)
        {
            pai?.filhos.Remove(this);
            pai = novoPai;
            pai?.filhos.Add(this);
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public Vector3 right => rotation * new Vector3(1, 0, 0);
        public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);
        public IEnumerator GetEnumerator() => filhos.ToList().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##})");
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 down => new Vector3(0, -1, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 atual, Vector3 alvo, float passoMaximo)
        {
            Vector3 falta = alvo - atual;
            float distancia = falta.magnitude;
            return distancia <= passoMaximo || distancia == 0 ? alvo : atual + falta * (passoMaximo / distancia);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            Vector3 eixo = axis * (1 / axis.magnitude);
            float meio = angle * Mathf.Deg2Rad / 2, s = (float)Math.Sin(meio);
            return new Quaternion(eixo.x * s, eixo.y * s, eixo.z * s, (float)Math.Cos(meio));
        }

        /// <summary>Turns by z, then x, then y, as the engine does.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));

        public Vector3 eulerAngles
        {
            get
            {
                float senoX = Math.Clamp(-2 * (y * z - w * x), -1f, 1f);
                float ax = (float)Math.Asin(senoX);
                float ay = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                float az = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Grau(ax), Grau(ay), Grau(az));
            }
        }

        static float Grau(float radianos) => ((radianos * Mathf.Rad2Deg) % 360 + 360) % 360;

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);
        public const float Deg2Rad = (float)(Math.PI / 180);
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
        public static int FloorToInt(float f) => (int)Math.Floor(f);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);

        public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime)
        {
            float diferenca = ((target - current) % 360 + 360) % 360;
            if (diferenca > 180) diferenca -= 360;
            float alvo = current + diferenca, dt = Time.deltaTime;
            // A critically damped spring, approximated for one step of dt.
            float omega = 2 / Math.Max(0.0001f, smoothTime), passo = omega * dt;
            float decaimento = 1 / (1 + passo + 0.48f * passo * passo + 0.235f * passo * passo * passo);
            float mudanca = current - alvo, temp = (currentVelocity + omega * mudanca) * dt;
            currentVelocity = (currentVelocity - omega * temp) * decaimento;
            float saida = alvo + (mudanca + temp) * decaimento;
            if (alvo - current > 0 == saida > alvo)
            {
                saida = alvo;
                currentVelocity = 0;
            }
            return saida;
        }
    }

    public static class Random
    {
        static readonly System.Random gerador = new System.Random();
        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max) => gerador.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> eixos = new Dictionary<string, float>();
        static bool botao, botaoAntes;
        public static Vector3 mousePosition { get; set; }
        public static Vector2 mouseScrollDelta { get; set; }
        /// <summary>
        /// An axis that was never set gives 0 in this stub, unlike Unity, which throws for an axis
        /// not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => eixos.TryGetValue(axisName, out float valor) ? valor : 0;
        public static void SetAxis(string axisName, float value) => eixos[axisName] = value;
        public static void SetMouseButton(bool held) => botao = held;
        /// <summary>
        /// Only button 0 is tracked here; Unity also reports the other mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && botao && !botaoAntes;
        public static bool GetMouseButtonUp(int button) => button == 0 && !botao && botaoAntes;
        internal static void FimDoQuadro() => botaoAntes = botao;
    }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static Texture2D texture { get; private set; }
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => Cursor.texture = texture;
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// Only the quitting event is raised; unlike a Unity player, nothing shuts down.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    /// <summary>A blank placeholder for the art.</summary>
    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Prints the clip's name instead of playing any sound.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"[som] {clip.name}");
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public class Camera : Behaviour
    {
        public int cullingMask = -1;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool interactable = true;
    }

    public class Animator : Behaviour
    {
        [SerializeField]
        Dictionary<string, bool> parametros = new Dictionary<string, bool>();
        /// <summary>
        /// Any name is stored here, where Unity only sets parameters the animator controller
        /// defines and warns for the others.
        /// </summary>
        public void SetBool(string name, bool value) => parametros[name] = value;
        public bool GetBool(string name) => parametros.TryGetValue(name, out bool valor) && valor;
    }

    public class Rigidbody : Component
    {
        public Vector3 linearVelocity;
        /// <summary>
        /// Only the velocity moves the body, with no gravity or collisions, though a Unity
        /// `Rigidbody` uses gravity by default.
        /// </summary>
        internal override void Passo() => transform.position += linearVelocity * Time.deltaTime;
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = Vector3.one;

        internal bool Contem(Vector3 ponto)
        {
            Vector3 d = ponto - transform.position;
            // The box ignores the object's rotation and scale, which a Unity `BoxCollider`
            // follows, and only the other object's position is tested, not its bounds.
            return Math.Abs(d.x) <= size.x / 2 && Math.Abs(d.y) <= size.y / 2 && Math.Abs(d.z) <= size.z / 2;
        }
    }

    public class BoxCollider : Collider { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    /// <summary>
    /// The frame: Start once for each behaviour that has become active and enabled, then Update for
    /// each active, enabled behaviour, then the engine's own work (agents, bodies, triggers).
    /// </summary>
    public static class PlayerLoop
    {
        internal static List<GameObject> objetos = new List<GameObject>();
        internal static int cena;
        static readonly HashSet<(Collider, Collider)> dentro = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

        public static IEnumerable<GameObject> objects => objetos;

        internal static void Limpar()
        {
            objetos = new List<GameObject>();
            dentro.Clear();
            cena++;
        }

        public static void RunFrame(float frameTime)
        {
            SceneManagement.SceneManager.CarregarPendente();
            Time.deltaTime = frameTime * Time.timeScale;
            // Only `Start`, `Update` and `OnTriggerEnter` are sent; `Awake`, `OnEnable`,
            // `FixedUpdate` and `LateUpdate`, which Unity also calls, never run here.
            List<MonoBehaviour> scripts = Ativos().OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.iniciado && s.enabled && s.gameObject.activeInHierarchy))
            {
                script.iniciado = true;
                Chamar(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.iniciado && s.enabled && s.gameObject.activeInHierarchy))
                Chamar(script, "Update");
            List<Component> ativos = Ativos().ToList();
            foreach (Component componente in ativos)
                componente.Passo();
            Gatilhos(ativos.OfType<Collider>().ToList());
            Input.FimDoQuadro();
        }

        static IEnumerable<Component> Ativos() =>
            objetos.ToList().Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.ToList());

        static void Gatilhos(List<Collider> colisores)
        {
            foreach (Collider gatilho in colisores.Where(c => c.isTrigger))
                foreach (Collider outro in colisores.Where(c => c.gameObject != gatilho.gameObject))
                {
                    // `OnTriggerEnter` goes only to scripts on the trigger's object, while Unity
                    // also sends it to the other collider's object; here no `Rigidbody` is needed,
                    // and no Stay or Exit message is sent.
                    if (!gatilho.Contem(outro.transform.position))
                        dentro.Remove((gatilho, outro));
                    else if (dentro.Add((gatilho, outro)))
                        foreach (MonoBehaviour script in gatilho.gameObject.componentes.OfType<MonoBehaviour>().ToList())
                            Chamar(script, "OnTriggerEnter", outro);
                }
        }

        static void Chamar(MonoBehaviour script, string nome, params object[] argumentos)
        {
            (Type, string) chave = (script.GetType(), nome);
            if (!metodos.TryGetValue(chave, out MethodInfo metodo))
                metodos[chave] = metodo = script.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                metodo?.Invoke(script, argumentos);
            }
            catch (TargetInvocationException erro)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(erro.InnerException).Throw();
            }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> ouvintes = new List<UnityAction>();
        public void AddListener(UnityAction call) => ouvintes.Add(call);
        public void Invoke() { foreach (UnityAction ouvinte in ouvintes.ToList()) ouvinte(); }
        public override string ToString() => string.Join(", ", ouvintes.Select(o => o.Method.Name));
    }
}

namespace UnityEngine.AI
{
    /// <summary>Walks straight to its destination at its speed while not stopped.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public bool isStopped;
        public Vector3 destination;
        bool temDestino;

        /// <summary>
        /// Always returns true and plans no path, where Unity's agent follows the navigation mesh
        /// and can fail to set a destination.
        /// </summary>
        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return temDestino = true;
        }

        internal override void Passo()
        {
            if (enabled && temDestino && !isStopped)
                transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> cenas = new Dictionary<string, Action>();
        static string pendente;

        /// <summary>What the build settings hold: a scene's name and what builds it.</summary>
        public static void AddScene(string sceneName, Action build) => cenas[sceneName] = build;

        /// <summary>The old scene's objects go and the named scene is built when the next frame starts.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!cenas.ContainsKey(sceneName))
                throw new ArgumentException($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
            pendente = sceneName;
        }

        internal static void CarregarPendente()
        {
            if (pendente == null) return;
            string nome = pendente;
            pendente = null;
            PlayerLoop.Limpar();
            cenas[nome]();
        }
    }
}
