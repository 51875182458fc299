/*
 * Records the parameters a hexagon mesh was built with. Normal holds the rotation cast to int, so
 * it is 1 or -1.
 */
using Discord.Graphics.Data;
using UnityEngine;

namespace Discord.Graphics.Components.MeshComponents
{
    public class HexagonMesh : DiscordGraphicsComponent 
    {
        public PlaneType Plane;
        public RotationType Rotation;
        public int Normal;
        public float Size;
        public Vector3 Offset;
    }
}
