/*
 * Records the plane, winding, size and offset a quad mesh was built with. Normal is the rotation
 * cast to int, so it is ±1.
 */
using Discord.Graphics.Data;
using UnityEngine;

namespace Discord.Graphics.Components.MeshComponents
{
    public class QuadMesh : DiscordGraphicsComponent 
    {
        public PlaneType Plane;
        public RotationType Rotation;
        public int Normal;
        public Vector3 Size;
        public Vector3 Offset;
    }
}
