/*
 * Draws the outline of every QuadMesh under this object while gizmos are drawn, converting each
 * copied vertex to world space by lossy scale, rotation and position, in that order.
 */
namespace Discord.Editing.Components.DrawComponents {
    #region Namespaces.

    using Graphics.Components.MeshComponents;
    using System.Linq;
    using UnityEngine;

    #endregion

    [ExecuteInEditMode]
    public class DrawQuadMeshes : DiscordEditingComponent {
        #region Properties.

        public Color MeshColor = Color.white;

        #endregion

        #region Methods.

        public void OnDrawGizmos() {
            GetComponentsInChildren<QuadMesh>().ToList().ForEach(x => {
                var transform = x.transform;

                var position = transform.position;
                var rotation = transform.rotation;
                var scale = transform.lossyScale;

                var vertices = x.GetComponent<MeshFilter>().sharedMesh.vertices.ToList();

                for (var index = 0; index < vertices.Count; index++) {
                    vertices[index] = Vector3.Scale(vertices[index], scale);
                    vertices[index] = rotation * vertices[index];
                    vertices[index] = vertices[index] + position;
                }

                var color = x.gameObject.activeInHierarchy ? MeshColor : MeshColor * Color.grey;

                // Vertices 0 to 3 are joined as one closed loop, so they must run around the
                // quad's edge in order. A diagonal order would draw crossing lines, and a mesh
                // with fewer than four vertices throws.
                Debug.DrawLine(vertices[0], vertices[1], color);
                Debug.DrawLine(vertices[1], vertices[2], color);
                Debug.DrawLine(vertices[2], vertices[3], color);
                Debug.DrawLine(vertices[3], vertices[0], color);
            });
        }

        #endregion
    }
}
