// Stand-in for the Unity engine, not Unity's code: the base of every engine object. Destroy takes
// effect at the end of the frame, and a destroyed object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute {}

    public class Object
    {
        private string object_name;

        internal bool destroyed;

        public virtual string name { get => object_name; set => object_name = value; }
        public HideFlags hideFlags { get; set; }

        public static bool operator ==(Object lhs, Object rhs)
        {
            bool lhs_null = lhs is null || lhs.destroyed;
            bool rhs_null = rhs is null || rhs.destroyed;

            return lhs_null || rhs_null ? lhs_null && rhs_null : ReferenceEquals(lhs, rhs);
        }

        public static bool operator !=(Object lhs, Object rhs) => !(lhs == rhs);

        public override bool Equals(object other) => other is Object entity ? this == entity : other == null && destroyed;

        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        public override string ToString() => name;

        public static void Destroy(Object target)
        {
            if (target is null) return;

            PlayerLoop.destroy_queue.Add(target);
        }

        /// <summary>
        /// Clones the hierarchy with its components and field values. References to objects inside
        /// the original point to their clones; an inactive original gives an inactive clone.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var clones = new Dictionary<Object, Object>();
            var clone = CloneTree(original, clones);

            foreach (var pair in clones.Where(pair => pair.Key is Component))
                CopyFields(pair.Key, pair.Value, clones);

            clone.transform.parent_transform = null;
            clone.name = original.name + "(Clone)";

            if (clone.activeInHierarchy) PlayerLoop.Activate(clone);

            return clone;
        }

        private static GameObject CloneTree(GameObject original, Dictionary<Object, Object> clones)
        {
            var clone = new GameObject(original.name, original.activeSelf);
            clones[original] = clone;

            foreach (var component in original.components)
            {
                var copy = component is Transform ? clone.transform : (Component)Activator.CreateInstance(component.GetType());
                copy.hideFlags = component.hideFlags;
                if (!(component is Transform)) clone.Attach(copy);
                clones[component] = copy;
            }

            foreach (var child in original.transform.children) CloneTree(child.gameObject, clones);

            return clone;
        }

        /// <summary>
        /// Copies the fields that the component's own classes declare; the engine's bookkeeping in
        /// Object, Component and MonoBehaviour stays with the clone. Events are not copied.
        /// </summary>
        private static void CopyFields(Object original, Object clone, Dictionary<Object, Object> clones)
        {
            for (var type = original.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType)) continue;

                    field.SetValue(clone, Remap(field.GetValue(original), clones));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> clones)
        {
            if (value is Object entity) return clones.TryGetValue(entity, out var clone) ? clone : entity;

            if (!(value is IList list)) return value;

            var copy = value is Array array
                ? Array.CreateInstance(array.GetType().GetElementType(), array.Length)
                : (IList)Activator.CreateInstance(value.GetType());

            for (int index = 0; index < list.Count; index++)
            {
                if (copy is Array) copy[index] = Remap(list[index], clones);
                else copy.Add(Remap(list[index], clones));
            }

            return copy;
        }
    }
}
