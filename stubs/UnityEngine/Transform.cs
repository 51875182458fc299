// Stand-in for the Unity engine, not Unity's code: local values, world values through the parents,
// and re-parenting that keeps the world position and rotation.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Transform : Component
    {
        internal Transform parent_transform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// Only a setter here, unlike Unity, whose localEulerAngles can also be read.
        /// </summary>
        public Vector3 localEulerAngles
        {
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 lossyScale => parent is null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public Quaternion rotation
        {
            get => parent is null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent is null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 position
        {
            get => parent is null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
            set
            {
                if (parent is null) { localPosition = value; return; }

                var local = Quaternion.Inverse(parent.rotation) * (value - parent.position);
                var scale = parent.lossyScale;
                localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
            }
        }

        public Transform parent
        {
            get => parent_transform;
            // World position and rotation are kept, but localScale is left as it was, unlike
            // Unity, which also adjusts localScale to keep the world scale.
            set
            {
                var world_position = position;
                var world_rotation = rotation;
                bool was_active = gameObject.activeInHierarchy;

                parent_transform?.children.Remove(this);
                parent_transform = value;
                value?.children.Add(this);

                position = world_position;
                rotation = world_rotation;

                if (!was_active && gameObject.activeInHierarchy) PlayerLoop.Activate(gameObject);
            }
        }
    }
}
