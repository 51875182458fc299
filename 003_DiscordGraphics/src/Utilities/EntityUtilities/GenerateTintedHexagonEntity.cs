/*
 * Builds tinted hexagon entities from a clockwise hexagon mesh at the given size and offset, a
 * shadowless hidden MeshRenderer with a tinted hexagon material, and a TintedHexagon component. XZ
 * places the hexagon in the XZ plane, and Perform uses XY. Neither method calls SetName, so the
 * entity keeps the name that GenerateHexagonMeshEntity gives it.
 */
using UnityEngine;
using Discord.Graphics.Components.MaterialComponents;
using Discord.Graphics.Utilities.HexagonUtilities;
using Discord.Graphics.Components.MeshComponents;
using Discord.Runtime.Extensions.ComponentExtensions;

namespace Discord.Graphics.Utilities.EntityUtilities
{
    public static class GenerateTintedHexagonEntity
    {
        /// <summary>
        /// Lays the hexagon flat in the XZ plane with clockwise winding.
        /// </summary>
        public static TintedHexagon XZ(float size, Vector3 offset)
        {
            var entity_hexagon_mesh = GenerateHexagonMeshEntity.Clockwise
                .XZ(size, offset);

            var entity_hexagon_renderer = entity_hexagon_mesh.AddHiddenComponent<MeshRenderer>();

            // The hexagon neither casts nor receives shadows.
            entity_hexagon_renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            entity_hexagon_renderer.receiveShadows = false;

            // Each call creates a new material, so no two hexagons share one.
            entity_hexagon_renderer.sharedMaterial = GenerateTintedHexagonMaterial.Perform();

            var entity_hexagon_tinted = entity_hexagon_mesh.AddComponent<TintedHexagon>();

            // UV is not assigned and stays at its default, UVType.Normal.
            entity_hexagon_tinted.Tint = Color.white;
            entity_hexagon_tinted.Fill = Color.white;
            entity_hexagon_tinted.OutlineColor = Color.black;
            entity_hexagon_tinted.OutlineSize = 0.01f;

            return entity_hexagon_tinted;
        }

        /// <summary>
        /// Follows the same steps as XZ, but the mesh lies in the XY plane.
        /// </summary>
        public static TintedHexagon Perform(float size, Vector3 offset)
        {
            var entity_hexagon_mesh = GenerateHexagonMeshEntity.Clockwise
                .XY(size, offset);

            var entity_hexagon_renderer = entity_hexagon_mesh.AddHiddenComponent<MeshRenderer>();

            // Shadows are switched off here as in XZ.
            entity_hexagon_renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            entity_hexagon_renderer.receiveShadows = false;

            entity_hexagon_renderer.sharedMaterial = GenerateTintedHexagonMaterial.Perform();

            var entity_hexagon_tinted = entity_hexagon_mesh.AddComponent<TintedHexagon>();

            // These are the same starting values that XZ uses, with UV again left at Normal.
            entity_hexagon_tinted.Tint = Color.white;
            entity_hexagon_tinted.Fill = Color.white;
            entity_hexagon_tinted.OutlineColor = Color.black;
            entity_hexagon_tinted.OutlineSize = 0.01f;

            return entity_hexagon_tinted;
            
        }
    }
}
