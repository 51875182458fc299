/*
 * Traces, in the scene view, the orthographic rectangle of every camera under this object,
 * including cameras on inactive children. For each camera, the rectangle from
 * CalculateOrthographic.Bounds is laid out as four corners on z = 0, moved from camera space into
 * world space, and joined into a closed outline in the chosen Color.
 */
namespace Discord.Editing.Components.DrawComponents {
    #region Namespaces.

    using Runtime.Utilities.CameraUtilities;
    using UnityEngine;

    #endregion

    [ExecuteInEditMode]
    public class DrawCameraBounds : DiscordEditingComponent {
        #region Properties.

        public Color Color = Color.white;

        #endregion

        #region Methods.

        public void OnDrawGizmos() {
            foreach (var x in GetComponentsInChildren<Camera>(true)) {
                var bounds = CalculateOrthographic.Bounds(x);

                var points = new Vector3[] {
                    new Vector3(bounds.min.x, bounds.min.y, 0f),
                    new Vector3(bounds.min.x, bounds.max.y, 0f),
                    new Vector3(bounds.max.x, bounds.max.y, 0f),
                    new Vector3(bounds.max.x, bounds.min.y, 0f)
                };

                // Rotation comes before translation because the corners are offsets from the
                // camera: they turn with it first and are then placed at its position.
                for (var index = 0; index < points.Length; index++) {
                    points[index] = x.transform.rotation * points[index];
                    points[index] += x.transform.position;
                }

                for (int index = 0; index < points.Length; index++) {
                    var firstPoint = points[index];
                    // The last corner wraps to index 0, closing the rectangle with edges 0-1, 1-2,
                    // 2-3 and 3-0.
                    var secondPoint = index + 1 == points.Length ? points[0] : points[index + 1];

                    Debug.DrawLine(firstPoint, secondPoint, Color);
                }
            }
        }

        #endregion
    }
}
