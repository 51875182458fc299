/*
 * Creates an entity with a hidden MeshFilter holding a generated hexagon mesh, plus a HexagonMesh
 * component that records the build parameters. The nested Clockwise and AntiClockwise classes fix
 * the winding and plane, so callers pass only size and offset. Callers such as
 * GenerateStencilMaskEntity and GenerateTintedHexagonEntity add the renderer and material
 * afterwards.
 */
using Discord.Graphics.Components.MeshComponents;
using Discord.Graphics.Utilities.HexagonUtilities;
using Discord.Runtime.Extensions.EntityExtensions;
using Discord.Runtime.Utilities.EntityUtilities;
using UnityEngine;

namespace Discord.Graphics.Utilities.EntityUtilities
{
    using Data;

    public static class GenerateHexagonMeshEntity
    {
        public static HexagonMesh Perform(PlaneType plane, RotationType rotation, float size, Vector3 offset)
        {
            var entity = GenerateEntity.Perform("Hexagon-Mesh");

            entity
                .AddHiddenComponent<MeshFilter>()
                .sharedMesh = GenerateHexagonMesh.Perform(plane, rotation, size, offset);

            var hexagon_mesh = entity.AddComponent<HexagonMesh>();

            hexagon_mesh.Plane = plane;
            hexagon_mesh.Rotation = rotation;
            // Stores the winding as a sign: Clockwise gives 1 and AntiClockwise gives -1.
            hexagon_mesh.Normal = (int)rotation;
            hexagon_mesh.Size = size;
            hexagon_mesh.Offset = offset;

            return hexagon_mesh;
        }

        /// <summary>
        /// Shortcuts with clockwise winding. For example, Clockwise.XZ(1, Vector3.zero) is
        /// Perform(PlaneType.XZ, RotationType.Clockwise, 1, Vector3.zero).
        /// </summary>
        public static class Clockwise
        {
            public static HexagonMesh XY(float size, Vector3 offset) => Perform(PlaneType.XY, RotationType.Clockwise, size, offset);

            public static HexagonMesh XZ(float size, Vector3 offset) => Perform(PlaneType.XZ, RotationType.Clockwise, size, offset);

            public static HexagonMesh ZY(float size, Vector3 offset) => Perform(PlaneType.ZY, RotationType.Clockwise, size, offset);
        }

        /// <summary>
        /// The same shortcuts with the rotation set to -1.
        /// </summary>
        public static class AntiClockwise
        {
            public static HexagonMesh XY(float size, Vector3 offset) => Perform(PlaneType.XY, RotationType.AntiClockwise, size, offset);

            public static HexagonMesh XZ(float size, Vector3 offset) => Perform(PlaneType.XZ, RotationType.AntiClockwise, size, offset);

            public static HexagonMesh ZY(float size, Vector3 offset) => Perform(PlaneType.ZY, RotationType.AntiClockwise, size, offset);
        }
    }
}
