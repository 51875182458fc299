/*
 * Maps each of the four SpriteTypes to a shader named "Discord/Sprite/" plus a suffix. The lookup
 * goes through Shader.Find each time a property or Find is called.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.SpriteUtilities
{
	public static class SpriteShader
	{
		public static Shader Tinted
		{
			get { return Find("Tinted"); }
		}

		public static Shader TintedMasked
		{
			get { return Find("Tinted-Masked"); }
		}

		public static Shader Cutoff
		{
			get { return Find("Cutoff"); }
		}

		public static Shader CutoffMasked
		{
			get { return Find("Cutoff-Masked"); }
		}

		public static Shader Find(SpriteType type)
		{
			switch (type)
			{
				case SpriteType.Tinted:
					return Tinted;

				case SpriteType.TintedMasked:
					return TintedMasked;

				case SpriteType.Cutoff:
					return Cutoff;

				case SpriteType.CutoffMasked:
					return CutoffMasked;

				default:
					// Any other SpriteType throws rather than returning a shader.
					throw new System.NotImplementedException("unknown sprite type requested for shader");
			}
		}

		/// <summary>
		/// For example, "Tinted-Masked" becomes "Discord/Sprite/Tinted-Masked"; Shader.Find returns
		/// null for a name that matches no shader.
		/// </summary>
		static Shader Find(string name)
		{
			return Shader.Find(string.Format("Discord/Sprite/{0}", name));
		}
	}
}
