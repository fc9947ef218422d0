// A plain stand-in for the Unity engine, not Unity: what the scripts in src/ call, and the host's part.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        /// <summary>
        /// t is not clamped here, while Unity's Vector3.Lerp clamps it to 0..1.
        /// </summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
            new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }

    public class Transform
    {
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public class GameObject
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// This stub only sets the flag, while Unity also calls OnDisable or OnEnable and stops the
        /// object's coroutines when it deactivates.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // How the host delivers Start.
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { routine = routine };
            if (routine.MoveNext())
                Coroutine.running.Add(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine) => Coroutine.running.Remove(routine);
    }

    public class Coroutine
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        internal IEnumerator routine;

        // The host's frame: sets Time.deltaTime and resumes every running coroutine once.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (Coroutine coroutine in running.ToArray())
                if (!coroutine.routine.MoveNext())
                    running.Remove(coroutine);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        public static void LoadScene(string sceneName) => loadedScene = sceneName;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text;
    }
}
