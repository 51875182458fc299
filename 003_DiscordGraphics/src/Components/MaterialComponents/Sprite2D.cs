/*
 * Holds a sprite entity's settings, which GenerateSpriteEntity fills in after it builds the quad
 * and the material.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Components.MaterialComponents
{
	public class Sprite2D : DiscordGraphicsComponent
	{
		public SpriteType Type;
		public Texture2D Texture;
		public Color Tint;

		public UVType UV;
		
		public int Mask;
		public float AlphaThrehold;
	}
}
