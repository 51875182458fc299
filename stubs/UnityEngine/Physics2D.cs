// Stand-in for the Unity engine, not Unity's code: 2D colliders, overlapping in x and y only.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct ContactFilter2D {}

    public class Collider2D : Component {}

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        /// <summary>
        /// Fills results with the other live circle and box colliders that overlap this one, and
        /// returns how many. The default filter filters nothing.
        /// </summary>
        public int OverlapCollider(ContactFilter2D contactFilter, Collider2D[] results)
        {
            int count = 0;

            foreach (var other in PlayerLoop.LiveComponents<Collider2D>().Where(x => x != this && Overlaps(x)))
            {
                if (count == results.Length) break;

                results[count++] = other;
            }

            return count;
        }

        private bool Overlaps(Collider2D other)
        {
            var scale = transform.lossyScale;
            float reach = radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y));
            var centre = transform.position;
            var other_centre = other.transform.position;
            var other_scale = other.transform.lossyScale;

            if (other is CircleCollider2D circle)
            {
                reach += circle.radius * Math.Max(Math.Abs(other_scale.x), Math.Abs(other_scale.y));

                return new Vector3(centre.x - other_centre.x, centre.y - other_centre.y, 0f).magnitude <= reach;
            }

            // The box's closest point to the circle's centre, the box not turned.
            var box = (BoxCollider2D)other;
            float half_x = box.size.x * Math.Abs(other_scale.x) * 0.5f;
            float half_y = box.size.y * Math.Abs(other_scale.y) * 0.5f;
            float closest_x = Math.Clamp(centre.x, other_centre.x - half_x, other_centre.x + half_x);
            float closest_y = Math.Clamp(centre.y, other_centre.y - half_y, other_centre.y + half_y);

            return new Vector3(centre.x - closest_x, centre.y - closest_y, 0f).magnitude <= reach;
        }
    }
}
