// Stand-in for the Unity engine, not Unity's code: scene objects, their components and the
// MonoBehaviour life (Awake on first activation, Start before the first Update, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true) {}

        internal GameObject(string name, bool active)
        {
            this.name = name;
            activeSelf = active;
            Attach(new Transform());
            PlayerLoop.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf { get; private set; }
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Finds an active object by name, as Unity's GameObject.Find does.
        /// </summary>
        public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(x => x.name == name && x.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was_active = activeInHierarchy;
            activeSelf = value;

            if (!was_active && activeInHierarchy) PlayerLoop.Activate(this);
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T));
            Attach(component);

            // Awake runs at once on an active object, and waits for activation on an inactive one.
            if (activeInHierarchy && component is MonoBehaviour behaviour) PlayerLoop.Awake(behaviour);

            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        /// <summary>
        /// The object itself and its children, depth first; inactive ones only with includeInactive.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(found, includeInactive);

            return found.ToArray();
        }

        private void Collect<T>(List<T> found, bool include_inactive)
        {
            if (!include_inactive && !activeInHierarchy) return;

            found.AddRange(components.OfType<T>());

            foreach (var child in transform.children) child.gameObject.Collect(found, include_inactive);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.StartCoroutine(this, routine);

        public void StopAllCoroutines() => PlayerLoop.StopCoroutines(this);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waiting_on;
        internal float resume_time;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
