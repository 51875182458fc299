/*
 * Builds sprite materials. It picks a shader from the SpriteType and assigns the texture with unit
 * scale, zero offset and a white tint. It then sets the extra properties each type needs:
 * _Threshold for the Cutoff types and _Mask for the Masked types. The Sprite2D overload takes
 * tint, threshold and mask from the sprite. The texture-and-type overload writes a fixed threshold
 * of 1 and a mask of 0.
 */
using UnityEngine;
using Discord.Graphics.Data;
using Discord.Graphics.Components.MaterialComponents;

namespace Discord.Graphics.Utilities.SpriteUtilities
{
	public static class GenerateSpriteMaterial
	{
		#region Perform

		public static Material Perform(Sprite2D sprite)
		{
			Shader shader = SpriteShader.Find(sprite.Type);

			Material material = Perform(sprite.Texture, shader);
			// Replaces the white tint that the shader overload has just written.
			material.SetColor("_Tint", sprite.Tint);

			return SetCustomAttributes(material, sprite);
		}

		public static Material Perform(Texture2D texture, SpriteType type)
		{
			// On this path a Cutoff type always gets threshold 1, and a masked type always gets
			// mask 0.
			return SetCustomAttributes(Perform(texture, SpriteShader.Find(type)), type);
		}

		public static Material Perform(Texture2D texture, Shader shader)
		{
			Material material = new Material(shader);
			material.name = "sprite_material";
			material.mainTexture = texture;
			material.mainTextureOffset = new Vector2(0f, 0f);
			material.mainTextureScale = new Vector2(1f, 1f);
			// White is the starting tint; the Sprite2D overload overwrites it afterwards.
			material.SetColor("_Tint", Color.white);

			return material;
		}

		#endregion

		#region SetCustomAttributes

		/// <summary>
		/// Tinted needs no extra property. CutoffMasked gets both properties, TintedMasked only
		/// _Mask, and Cutoff only _Threshold.
		/// </summary>
		public static Material SetCustomAttributes(Material material, SpriteType type)
		{
			switch (type)
			{
				case SpriteType.CutoffMasked:
					material.SetFloat("_Threshold", 1f);
					material.SetInt("_Mask", 0);
					break;

				case SpriteType.TintedMasked:
					material.SetInt("_Mask", 0);
					break;

				case SpriteType.Cutoff:
					material.SetFloat("_Threshold", 1f);
					break;

				case SpriteType.Tinted:
					break;

				// Any SpriteType outside these four throws, so a new type needs a case here, in
				// the Sprite2D overload, and in SpriteShader.Find.
				default:
					throw new System.NotImplementedException("failed to set custom shader attribute because of unknown sprite type ");
			}

			return material;
		}

		/// <summary>
		/// Same per-type cases as the public overload, but the values come from the sprite's
		/// AlphaThrehold and Mask.
		/// </summary>
		static Material SetCustomAttributes(Material material, Sprite2D sprite)
		{
			switch (sprite.Type)
			{
				case SpriteType.CutoffMasked:
					material.SetFloat("_Threshold", sprite.AlphaThrehold);
					material.SetInt("_Mask", sprite.Mask);
					break;

				case SpriteType.TintedMasked:
					material.SetInt("_Mask", sprite.Mask);
					break;

				case SpriteType.Cutoff:
					material.SetFloat("_Threshold", sprite.AlphaThrehold);
					break;

				case SpriteType.Tinted:
					break;

				default:
					throw new System.NotImplementedException("failed to set custom shader attribute because of unknown sprite type ");
			}

			return material;
		}

		#endregion
	}
}
