/*
 * Draws the outline of every HexagonMesh under this object in the scene view. It uses the same
 * world-space conversion as the cube and quad drawers: each copied vertex is scaled by lossyScale,
 * rotated, and offset by the object's position.
 */
namespace Discord.Editing.Components.DrawComponents {
    #region Namespaces.

    using Graphics.Components.MeshComponents;
    using System.Linq;
    using UnityEngine;

    #endregion

    [ExecuteInEditMode]
    public class DrawHexagonMeshes : DiscordEditingComponent {
        #region Properties.

        public Color MeshColor = Color.white;

        #endregion

        #region Methods.

        public void OnDrawGizmos() {
            GetComponentsInChildren<HexagonMesh>().ToList().ForEach(x => {
                var transform = x.transform;

                var position = transform.position;
                var rotation = transform.rotation;
                var scale = transform.lossyScale;

                // Needs a MeshFilter with a shared mesh; only the copied list is changed, never
                // the mesh itself.
                var vertices = x.GetComponent<MeshFilter>().sharedMesh.vertices.ToList();

                for (var index = 0; index < vertices.Count; index++) {
                    vertices[index] = Vector3.Scale(vertices[index], scale);
                    vertices[index] = rotation * vertices[index];
                    vertices[index] = vertices[index] + position;
                }

                var color = x.gameObject.activeInHierarchy ? MeshColor : MeshColor * Color.grey;

                // Only the first six vertices are used, forming the ring 0 to 5 and back to 0. Any
                // further vertices are ignored, and a mesh with fewer than six throws.
                Debug.DrawLine(vertices[0], vertices[1], color);
                Debug.DrawLine(vertices[1], vertices[2], color);
                Debug.DrawLine(vertices[2], vertices[3], color);
                Debug.DrawLine(vertices[3], vertices[4], color);
                Debug.DrawLine(vertices[4], vertices[5], color);
                Debug.DrawLine(vertices[5], vertices[0], color);
            });
        }

        #endregion
    }
}
