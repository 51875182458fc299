/*
 * Creates a width × height Texture2D named by the caller, with every pixel set to a single colour.
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.TextureUtilities
{
	public static class GenerateTexture
	{
		public static Texture2D Perform(int width, int height, Color color, string name = "texture")
		{
			Color[] pixels = new Color[width * height];

			for (int i = 0; i < width * height; i ++) pixels[i] = color;

			Texture2D texture = new Texture2D(width, height);
			texture.name = name;
			texture.SetPixels(pixels);
			// Apply uploads the pixels set above to the GPU; without it, rendering would not show
			// the fill.
			texture.Apply();

			return texture;
		}
	}
}
