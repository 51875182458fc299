/*
 * Creates materials on the shader named "Discord/Hexagon/Tinted" and sets its tint, fill, outline
 * colour and outline size. The values come from a TintedHexagon component, from defaults, or from
 * the caller.
 */
using UnityEngine;
using Discord.Graphics.Components.MaterialComponents;

namespace Discord.Graphics.Utilities.HexagonUtilities
{
	public static class GenerateTintedHexagonMaterial
	{
		#region Perform

		public static Material Perform(TintedHexagon hexagon)
		{
			return Perform(hexagon.Tint, hexagon.Fill, hexagon.OutlineColor, hexagon.OutlineSize);
		}

		/// <summary>
		/// The defaults are white tint and fill with a black outline of size 0.01.
		/// </summary>
		public static Material Perform()
		{
			return Perform(Color.white, Color.white, Color.black, 0.01f);
		}

		public static Material Perform(Color tint, Color fill, Color outline_color, float outline_size)
		{
			Material material = new Material(HexagonShader.Tinted);
			material.SetColor("_Tint", tint);
			material.SetColor("_Fill", fill);
			material.SetColor("_OutlineColor", outline_color);
			material.SetFloat("_OutlineSize", outline_size);

			return material;
		}

		#endregion
	}

	public static class HexagonShader
	{
		public static Shader Tinted
		{
			// Looks the shader up by name on every access instead of caching it; Shader.Find
			// returns null when no shader has that name.
			get { return Shader.Find("Discord/Hexagon/Tinted"); }
		}
	}
}
