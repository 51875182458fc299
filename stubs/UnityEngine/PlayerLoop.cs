// Stand-in for the Unity engine, not Unity's code: the player loop that steps frames. This is the
// engine's part, called by the examples and the tests; the project's scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroy_queue = new List<Object>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private static GameObject clicked;

        public static int frameCount { get; private set; }

        /// <summary>
        /// Runs one frame: Start for new behaviours, OnMouseDown on a clicked object, Update,
        /// coroutines, LateUpdate, then the frame's destroys and scene load.
        /// </summary>
        public static void Frame(float delta_time)
        {
            frameCount++;
            Time.deltaTime = delta_time;
            Time.time += delta_time;

            foreach (var behaviour in Live().Where(x => !x.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }

            if (clicked != null && clicked.activeInHierarchy)
                foreach (var behaviour in clicked.GetComponents()) Send(behaviour, "OnMouseDown");

            foreach (var behaviour in Live().Where(x => x.started)) Send(behaviour, "Update");

            foreach (var coroutine in coroutines.ToList()) Resume(coroutine);
            coroutines.RemoveAll(x => x.done);

            foreach (var behaviour in Live().Where(x => x.started)) Send(behaviour, "LateUpdate");

            foreach (var target in destroy_queue.ToList()) DestroyNow(target);
            destroy_queue.Clear();

            SceneManager.LoadPending();

            clicked = null;
            Input.mouse_down = false;
            Input.keys_down.Clear();
        }

        /// <summary>
        /// Runs frames of the given length until the seconds have passed.
        /// </summary>
        public static void Run(float seconds, float frame_time = 1f / 30f)
        {
            for (float passed = 0f; passed < seconds - 1e-4f; passed += frame_time) Frame(frame_time);
        }

        /// <summary>
        /// The key is down in the next frame.
        /// </summary>
        public static void Press(KeyCode key) => Input.keys_down.Add(key);

        /// <summary>
        /// A mouse press over the object: its OnMouseDown runs in the next frame, with the button down.
        /// </summary>
        public static void Click(GameObject target)
        {
            clicked = target;
            Input.mouse_down = true;
        }

        /// <summary>
        /// Calls OnDrawGizmos on every active behaviour, as the Scene view does.
        /// </summary>
        public static void DrawGizmos()
        {
            foreach (var behaviour in Live()) Send(behaviour, "OnDrawGizmos");
        }

        private static IEnumerable<MonoBehaviour> GetComponents(this GameObject entity) => entity.components.OfType<MonoBehaviour>().ToList();

        private static List<MonoBehaviour> Live() => LiveComponents<MonoBehaviour>().Where(x => x.awoken).ToList();

        internal static IEnumerable<T> LiveComponents<T>() => objects.Where(x => x.activeInHierarchy).SelectMany(x => x.components.OfType<T>()).ToList();

        /// <summary>
        /// Awake for every behaviour that has not woken, parents before children, when an object
        /// becomes active in the hierarchy.
        /// </summary>
        internal static void Activate(GameObject entity)
        {
            if (!entity.activeInHierarchy) return;

            foreach (var behaviour in entity.GetComponents()) Awake(behaviour);

            foreach (var child in entity.transform.children.ToList()) Activate(child.gameObject);
        }

        internal static void Awake(MonoBehaviour behaviour)
        {
            if (behaviour.awoken || behaviour.destroyed) return;

            behaviour.awoken = true;
            Send(behaviour, "Awake");
        }

        private static void Send(MonoBehaviour behaviour, string message)
        {
            if (behaviour.destroyed) return;

            var key = (behaviour.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);

            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);

            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var coroutine in coroutines.Where(x => ReferenceEquals(x.owner, owner))) coroutine.done = true;
        }

        private static void Resume(Coroutine coroutine)
        {
            if (coroutine.done) return;

            // A coroutine stops with its object, destroyed or deactivated.
            if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
            {
                coroutine.done = true;
                return;
            }

            if (coroutine.frame == frameCount) return;

            switch (coroutine.waiting_on)
            {
                case WaitForSeconds _ when Time.time + 1e-4f < coroutine.resume_time: return;
                case Coroutine other when !other.done: return;
            }

            Step(coroutine);
        }

        private static void Step(Coroutine coroutine)
        {
            coroutine.frame = frameCount;

            if (!coroutine.routine.MoveNext())
            {
                coroutine.done = true;
                return;
            }

            coroutine.waiting_on = coroutine.routine.Current;

            if (coroutine.waiting_on is WaitForSeconds wait) coroutine.resume_time = Time.time + wait.seconds;
        }

        internal static void DestroyNow(Object target)
        {
            if (target.destroyed) return;

            if (target is GameObject entity)
            {
                foreach (var child in entity.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (var component in entity.components) component.destroyed = true;

                entity.transform.parent_transform?.children.Remove(entity.transform);
                objects.Remove(entity);
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }

            target.destroyed = true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public enum KeyCode { None, Return, Escape, Space, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys_down = new HashSet<KeyCode>();
        internal static bool mouse_down;

        public static bool anyKey => keys_down.Count > 0 || mouse_down;

        public static bool GetKeyDown(KeyCode key) => keys_down.Contains(key);

        public static bool GetMouseButtonDown(int button) => button == 0 && mouse_down;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogFormat(string format, params object[] args) => Console.WriteLine(format, args);

        public static void LogWarning(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine(message);

        public static void DrawLine(Vector3 start, Vector3 end, Color color) => Console.WriteLine("DrawLine {0} {1} {2}", start, end, color);
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawSphere(Vector3 center, float radius) => Console.WriteLine("DrawSphere {0} {1} {2}", center, radius, color);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        private static int? pending;
        private static Scene active;

        /// <summary>
        /// The scenes in the build, by build index: each builds its objects, as a scene file holds
        /// them. The engine's part fills this; Unity reads it from the build settings.
        /// </summary>
        public static readonly List<Action> scenesInBuild = new List<Action>();

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// The running scene is replaced at the end of the frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        internal static void LoadPending()
        {
            if (pending is not int index) return;

            pending = null;
            foreach (var root in PlayerLoop.objects.Where(x => x.transform.parent is null).ToList()) PlayerLoop.DestroyNow(root);

            active = new Scene { buildIndex = index };
            scenesInBuild[index]();
        }
    }
}
