/*
 * Gives texture coordinates for the six hexagon vertices, either in one standard layout or
 * mirrored along u, v or both. Array slot i belongs to vertex i of GenerateHexagonVertexList. Each
 * mirrored layout reuses the Normal coordinates in other slots.
 */
using UnityEngine;
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.HexagonUtilities
{
	public static class GenerateHexagonUVList
	{
		#region Perform

		public static Vector2[] Perform(UVType uv)
		{
			switch (uv)
			{
				case UVType.Normal: return Normal();
				case UVType.FlippedX: return FlippedX();
				case UVType.FlippedY: return FlippedY();
				case UVType.FlippedXY: return FlippedXY();
				default: throw new System.NotImplementedException("unknown uv space requested for hexagon");
			}
		}

		#endregion

		#region Flipped

		/// <summary>
		/// Slot i takes Normal's slot (i + 3) mod 6, the point opposite through the centre, so u
		/// and v are both mirrored; vertex 0 gets (0.75, 0.933) instead of (0.25, 0.067).
		/// </summary>
		public static Vector2[] FlippedXY()
		{
			Vector2[] uvs = new Vector2[6];
			uvs[3] = new Vector2(0.25f, 0.06698731f);
			uvs[4] = new Vector2(0f, 0.5f);
			uvs[5] = new Vector2(0.25f, 0.9330127f);
			uvs[0] = new Vector2(0.75f, 0.9330127f);
			uvs[1] = new Vector2(1f, 0.5f);
			uvs[2] = new Vector2(0.75f, 0.06698731f);

			return uvs;
		}

		/// <summary>
		/// Swaps slots 0 and 2 and slots 3 and 5 of Normal, while 1 and 4 stay, which mirrors v
		/// about 0.5 and leaves u unchanged.
		/// </summary>
		public static Vector2[] FlippedY()
		{
			Vector2[] uvs = new Vector2[6];
			uvs[2] = new Vector2(0.25f, 0.06698731f);
			uvs[1] = new Vector2(0f, 0.5f);
			uvs[0] = new Vector2(0.25f, 0.9330127f);
			uvs[5] = new Vector2(0.75f, 0.9330127f);
			uvs[4] = new Vector2(1f, 0.5f);
			uvs[3] = new Vector2(0.75f, 0.06698731f);

			return uvs;
		}

		/// <summary>
		/// Slot i takes Normal's slot 5 - i, which mirrors u about 0.5 and keeps v; vertex 1 gets
		/// (1, 0.5) instead of (0, 0.5).
		/// </summary>
		public static Vector2[] FlippedX()
		{
			Vector2[] uvs = new Vector2[6];
			uvs[5] = new Vector2(0.25f, 0.06698731f);
			uvs[4] = new Vector2(0f, 0.5f);
			uvs[3] = new Vector2(0.25f, 0.9330127f);
			uvs[2] = new Vector2(0.75f, 0.9330127f);
			uvs[1] = new Vector2(1f, 0.5f);
			uvs[0] = new Vector2(0.75f, 0.06698731f);

			return uvs;
		}

		#endregion

		#region Normal

		/// <summary>
		/// Each entry is 0.5 plus the XY vertex coordinate divided by 2·size; vertex 0 at (-size/2,
		/// -√3·size/2) maps to (0.25, 0.5 - √3/4 ≈ 0.067).
		/// </summary>
		public static Vector2[] Normal()
		{
			return new Vector2[]
			{
				new Vector2(0.25f, 0.06698731f),
				new Vector2(0f, 0.5f),
				new Vector2(0.25f, 0.9330127f),
				new Vector2(0.75f, 0.9330127f),
				new Vector2(1f, 0.5f),
				new Vector2(0.75f, 0.06698731f)
			};
		}

		#endregion
	}
}
