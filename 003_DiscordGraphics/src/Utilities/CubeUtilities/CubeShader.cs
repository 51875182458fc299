/*
 * Looks up the cube shaders by name under Discord/Cube each time a property is read. Nothing is
 * cached.
 */
using UnityEngine;

namespace Discord.Graphics.Utilities.CubeUtilities
{
    public static class CubeShader
    {
		public static Shader Tinted => Find("Tinted");
		public static Shader Textured => Find("Textured");

		private static Shader Find(string typename)
        {
			// Shader.Find returns null when no shader with that name is available.
			return Shader.Find($"Discord/Cube/{typename}");
        }
    }
}
