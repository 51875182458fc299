/*
 * Builds stencil-mask entities from a clockwise XY hexagon or quad at zero offset. Each gets a
 * hidden MeshRenderer with a new stencil-mask material and a StencilMask component set to 2.
 */
using UnityEngine;
using Discord.Graphics.Components.MaterialComponents;
using Discord.Graphics.Utilities.StencilMaskUtilities;
using Discord.Runtime.Extensions.ComponentExtensions;

namespace Discord.Graphics.Utilities.EntityUtilities
{
    public static class GenerateStencilMaskEntity
    {   
        public static StencilMask Hexagon(float size)
        {
            var entity = GenerateHexagonMeshEntity.Clockwise
                .XY(size, Vector3.zero)
                .SetName("Stencil-Hexagon");

            entity
                .AddHiddenComponent<MeshRenderer>()
                .sharedMaterial = GenerateStencilMaskMaterial.Perform();

            var entity_stencil_value = entity.AddComponent<StencilMask>();

            // The value 2 is fixed here for both shapes. GenerateStencilMaskMaterial.Perform takes
            // no value argument.
            entity_stencil_value.Value = 2;

            return entity_stencil_value;
        }

        /// <summary>
        /// Follows the same steps as Hexagon, but takes a Vector3 size for the quad.
        /// </summary>
        public static StencilMask Quad(Vector3 size)
        {
            var entity = GenerateQuadMeshEntity.Clockwise
                .XY(size, Vector3.zero)
                .SetName("Stencil-Quad");

            entity
                .AddHiddenComponent<MeshRenderer>()
                .sharedMaterial = GenerateStencilMaskMaterial.Perform();

            var entity_stencil_value = entity.AddComponent<StencilMask>();

            entity_stencil_value.Value = 2;

            return entity_stencil_value;
        }
    }
}
