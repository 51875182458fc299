/*
 * Records the size and offset of a generated cube mesh.
 */
using UnityEngine;

namespace Discord.Graphics.Components.MeshComponents
{
    public class CubeMesh : DiscordGraphicsComponent 
    {
        public Vector3 Size;
        public Vector3 Offset;
    }
}
