/*
 * Gives texture coordinates for the four quad corners, either in the standard unit-square layout
 * or mirrored along u, v or both. Slot i belongs to vertex i of GenerateQuadVertexList.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.QuadUtilities
{
	public static class GenerateQuadUVList
	{
		#region Perform

		public static Vector2[] Perform(UVType type)
		{
			switch (type)
			{
				case UVType.Normal: return Normal();
				case UVType.FlippedX: return FlippedX();
				case UVType.FlippedY: return FlippedY();
				case UVType.FlippedXY: return FlippedXY();
				default: throw new System.NotImplementedException("unknown uv space requested for quad");
			}
		}

		#endregion

		#region Flipped

		/// <summary>
		/// Corner 0 gets (1, 1) instead of (0, 0); both axes are mirrored.
		/// </summary>
		public static Vector2[] FlippedXY()
		{
			return new Vector2[]
			{
				new Vector2(1f, 1f),
				new Vector2(1f, 0f),
				new Vector2(0f, 0f),
				new Vector2(0f, 1f)
			};
		}

		public static Vector2[] FlippedY()
		{
			return new Vector2[]
			{
				new Vector2(0f, 1f),
				new Vector2(0f, 0f),
				new Vector2(1f, 0f),
				new Vector2(1f, 1f)
			};
		}

		/// <summary>
		/// u is mirrored and v is kept, so corner 0 reads (1, 0).
		/// </summary>
		public static Vector2[] FlippedX()
		{
			return new Vector2[]
			{
				new Vector2(1f, 0f),
				new Vector2(1f, 1f),
				new Vector2(0f, 1f),
				new Vector2(0f, 0f)
			};
		}

		#endregion

		#region Normal

		/// <summary>
		/// Corner 0 gets (0, 0) and corner 2 gets (1, 1), so with the XY vertex order u grows with
		/// x and v grows with y.
		/// </summary>
		public static Vector2[] Normal()
		{
			return new Vector2[]
			{
				new Vector2(0f, 0f),
				new Vector2(0f, 1f),
				new Vector2(1f, 1f),
				new Vector2(1f, 0f)
			};
		}

		#endregion
	}
}
