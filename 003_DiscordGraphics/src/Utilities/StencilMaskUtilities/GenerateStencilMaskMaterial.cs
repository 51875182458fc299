/*
 * Creates materials on the "Discord/Stencil-Mask" shader; one overload also sets its _Mask integer
 * to the given value.
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.StencilMaskUtilities
{
	public static class GenerateStencilMaskMaterial
	{
		public static Material Perform(int mask)
		{
			Material material = Perform();
			material.SetInt("_Mask", mask);

			return material;
		}

		public static Material Perform()
		{
			return new Material(StencilShader.Find());
		}
	}

	public static class StencilShader
	{
		public static Shader Find()
		{
			return Shader.Find("Discord/Stencil-Mask");
		}
	}
}
