/*
 * Creates an entity with a hidden MeshFilter holding a generated quad mesh, plus a QuadMesh
 * component that records the plane, winding, size and offset. The nested Clockwise and
 * AntiClockwise classes fix the winding and plane. Callers such as GenerateSpriteEntity and
 * GenerateStencilMaskEntity add the renderer afterwards.
 */
using Discord.Graphics.Components.MeshComponents;
using Discord.Graphics.Utilities.QuadUtilities;
using Discord.Runtime.Extensions.EntityExtensions;
using Discord.Runtime.Utilities.EntityUtilities;
using UnityEngine;

namespace Discord.Graphics.Utilities.EntityUtilities
{
    using Data;

    public static class GenerateQuadMeshEntity
    {
        public static QuadMesh Perform(PlaneType plane, RotationType rotation, Vector3 size, Vector3 offset)
        {
            var entity = GenerateEntity.Perform("Quad-Mesh");

            entity
                .AddHiddenComponent<MeshFilter>()
                .sharedMesh = GenerateQuadMesh.Perform(plane, rotation, size, offset);
            
            // The component is added after the mesh is assigned, so the MeshFilter already holds
            // the finished mesh.
            var quad_mesh = entity.AddComponent<QuadMesh>();

            quad_mesh.Plane = plane;
            quad_mesh.Rotation = rotation;
            // Normal is the winding as a sign: 1 for Clockwise, -1 for AntiClockwise.
            quad_mesh.Normal = (int)rotation;
            quad_mesh.Size = size;
            quad_mesh.Offset = offset;

            return quad_mesh;
        }

        /// <summary>
        /// Clockwise shortcuts. For example, Clockwise.XY(size, offset) is Perform(PlaneType.XY,
        /// RotationType.Clockwise, size, offset).
        /// </summary>
        public static class Clockwise 
        {
            public static QuadMesh XY(Vector3 size, Vector3 offset) => Perform(PlaneType.XY, RotationType.Clockwise, size, offset);

            public static QuadMesh XZ(Vector3 size, Vector3 offset) => Perform(PlaneType.XZ, RotationType.Clockwise, size, offset);

            public static QuadMesh ZY(Vector3 size, Vector3 offset) => Perform(PlaneType.ZY, RotationType.Clockwise, size, offset);
        }

        /// <summary>
        /// The same shortcuts with AntiClockwise winding.
        /// </summary>
        public static class AntiClockwise
        {
            public static QuadMesh XY(Vector3 size, Vector3 offset) => Perform(PlaneType.XY, RotationType.AntiClockwise, size, offset);

            public static QuadMesh XZ(Vector3 size, Vector3 offset) => Perform(PlaneType.XZ, RotationType.AntiClockwise, size, offset);

            public static QuadMesh ZY(Vector3 size, Vector3 offset) => Perform(PlaneType.ZY, RotationType.AntiClockwise, size, offset);
        }
    }
}
