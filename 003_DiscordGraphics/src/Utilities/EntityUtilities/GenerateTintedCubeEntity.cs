/*
 * Builds a tinted cube from a cube mesh entity named Tinted-Cube, a shadowless hidden MeshRenderer
 * with a default tinted cube material, and a TintedCube component.
 */
using UnityEngine;
using Discord.Graphics.Components.MaterialComponents;
using Discord.Graphics.Components.MeshComponents;
using Discord.Runtime.Extensions.ComponentExtensions;
using Discord.Graphics.Utilities.CubeUtilities;

namespace Discord.Graphics.Utilities.EntityUtilities
{
    public static class GenerateTintedCubeEntity
    {
        public static TintedCube Perform(Vector3 size, Vector3 offset)
        {
            var entity_cube_mesh = GenerateCubeMeshEntity
                .Perform(size, offset)
                .SetName("Tinted-Cube");

            var entity_cube_renderer = entity_cube_mesh.AddHiddenComponent<MeshRenderer>();

            // The cube neither receives nor casts shadows.
            entity_cube_renderer.receiveShadows = false;
            entity_cube_renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;

            entity_cube_renderer.sharedMaterial = GenerateTintedCubeMaterial.Perform();

            var entity_tinted = entity_cube_mesh.AddComponent<TintedCube>();

            // These match the values that GenerateTintedCubeMaterial.Perform writes to the
            // material, so the component and the material start out in agreement.
            entity_tinted.Tint = Color.white;
            entity_tinted.Fill = Color.white;
            entity_tinted.OutlineColor = Color.black;
            entity_tinted.OutlineSize = 0.01f;
            
            return entity_tinted;
        }
    }
}
