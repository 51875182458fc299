/*
 * Builds a sprite from a clockwise XY quad sized from the texture, a shadowless hidden
 * MeshRenderer with a material for the chosen SpriteType, and a Sprite2D component that records
 * the settings. The four shortcuts each fix one SpriteType and call Perform.
 */
using UnityEngine;
using Discord.Graphics.Utilities.SpriteUtilities;
using Discord.Runtime.Extensions.ComponentExtensions;
using Discord.Runtime.Extensions.TextureExtensions;
using Discord.Graphics.Components.MaterialComponents;
using Discord.Graphics.Components.MeshComponents;

namespace Discord.Graphics.Utilities.EntityUtilities
{
    using Data;
    
    public static class GenerateSpriteEntity
    {
        public static Sprite2D Tinted(Texture2D texture) => Perform(texture, SpriteType.Tinted);

        public static Sprite2D TintedMasked(Texture2D texture) => Perform(texture, SpriteType.TintedMasked);

        public static Sprite2D Cutoff(Texture2D texture) => Perform(texture, SpriteType.Cutoff);

        public static Sprite2D CutoffMasked(Texture2D texture) => Perform(texture, SpriteType.CutoffMasked);

        public static Sprite2D Perform(Texture2D texture, SpriteType type)
        {
            // The quad size comes from texture.GetSize(), and the offset is zero. A null texture
            // fails here, before any renderer is added.
            var entity = GenerateQuadMeshEntity.Clockwise
                .XY(texture.GetSize(), Vector3.zero)
                .SetName("Sprite");

            var entity_mesh_renderer = entity.AddHiddenComponent<MeshRenderer>();

            // Sprites neither receive nor cast shadows.
            entity_mesh_renderer.receiveShadows = false;
            entity_mesh_renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            
            // The material is built from the same texture and type that are recorded on Sprite2D
            // below.
            entity_mesh_renderer.sharedMaterial = GenerateSpriteMaterial.Perform(texture, type);

            var entity_texture2D_sprite = entity.AddComponent<Sprite2D>();

            // Tint white, Mask 0, UV Normal and AlphaThrehold 1 are only recorded here. This
            // method does not pass them to the material.
            entity_texture2D_sprite.Type = type;
            entity_texture2D_sprite.Texture = texture;
            entity_texture2D_sprite.Tint = Color.white;
            entity_texture2D_sprite.Mask = 0;
            entity_texture2D_sprite.UV = UVType.Normal;
            entity_texture2D_sprite.AlphaThrehold = 1;

            return entity_texture2D_sprite;
        }
    }
}
