/*
 * Draws a wireframe of every CubeMesh under this object while gizmos are drawn. Each mesh's shared
 * vertices are copied and brought into world space using the object's lossy scale, rotation and
 * position. They are then joined as six closed four-point loops, one for each group of four
 * consecutive vertices, so the mesh must list its faces that way.
 */
namespace Discord.Editing.Components.DrawComponents {
    #region Namespaces.

    using Graphics.Components.MeshComponents;
    using System.Linq;
    using UnityEngine;

    #endregion

    [ExecuteInEditMode]
    public class DrawCubeMeshes : DiscordEditingComponent {
        #region Properties.

        public Color MeshColor = Color.white;

        #endregion

        #region Methods.

        public void OnDrawGizmos() {
            GetComponentsInChildren<CubeMesh>().ToList().ForEach(x => {
                var transform = x.transform;

                var position = transform.position;
                var rotation = transform.rotation;
                var scale = transform.lossyScale;

                // Needs a MeshFilter with a shared mesh on the same object. ToList makes a
                // separate list, so rewriting the vertices leaves the mesh untouched.
                var vertices = x.GetComponent<MeshFilter>().sharedMesh.vertices.ToList();

                // Scale, then rotate, then translate. Example: vertex (0.5, 0, 0) with scale 2, a
                // 90 degree turn about Y and position (1, 0, 0) becomes (1, 0, 0), then (0, 0,
                // -1), then (1, 0, -1).
                for (var index = 0; index < vertices.Count; index++) {
                    vertices[index] = Vector3.Scale(vertices[index], scale);
                    vertices[index] = rotation * vertices[index];
                    vertices[index] = vertices[index] + position;
                }

                // Color times Color.grey multiplies channel by channel, so white becomes (0.5,
                // 0.5, 0.5, 1): half as bright, with alpha kept.
                var color = x.gameObject.activeInHierarchy ? MeshColor : MeshColor * Color.grey;
             
                // Indices 0 to 23 are read directly, so a mesh with fewer than 24 vertices throws
                // an ArgumentOutOfRangeException.
                Debug.DrawLine(vertices[0], vertices[1], color);
                Debug.DrawLine(vertices[1], vertices[2], color);
                Debug.DrawLine(vertices[2], vertices[3], color);
                Debug.DrawLine(vertices[3], vertices[0], color);
                Debug.DrawLine(vertices[4], vertices[5], color);
                Debug.DrawLine(vertices[5], vertices[6], color);
                Debug.DrawLine(vertices[6], vertices[7], color);
                Debug.DrawLine(vertices[7], vertices[4], color);
                Debug.DrawLine(vertices[8], vertices[9], color);
                Debug.DrawLine(vertices[9], vertices[10], color);
                Debug.DrawLine(vertices[10], vertices[11], color);
                Debug.DrawLine(vertices[11], vertices[8], color);
                Debug.DrawLine(vertices[12], vertices[13], color);
                Debug.DrawLine(vertices[13], vertices[14], color);
                Debug.DrawLine(vertices[14], vertices[15], color);
                Debug.DrawLine(vertices[15], vertices[12], color);
                Debug.DrawLine(vertices[16], vertices[17], color);
                Debug.DrawLine(vertices[17], vertices[18], color);
                Debug.DrawLine(vertices[18], vertices[19], color);
                Debug.DrawLine(vertices[19], vertices[16], color);
                Debug.DrawLine(vertices[20], vertices[21], color);
                Debug.DrawLine(vertices[21], vertices[22], color);
                Debug.DrawLine(vertices[22], vertices[23], color);
                Debug.DrawLine(vertices[23], vertices[20], color);
            });
        }

        #endregion
    }
}
