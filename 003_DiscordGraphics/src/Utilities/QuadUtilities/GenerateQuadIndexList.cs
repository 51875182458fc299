/*
 * Returns six indices that split a four-vertex quad into two triangles sharing the diagonal 0-2,
 * with the winding chosen by RotationType.
 */
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.QuadUtilities
{
	public static class GenerateQuadIndexList
	{
		#region Perform

		public static int[] Perform(RotationType rotation)
		{
			switch (rotation)
			{
				case RotationType.AntiClockwise: return AntiClockwise();
				case RotationType.Clockwise: return Clockwise();
				default: throw new System.NotImplementedException("unknown rotation requested for quad indices");
			}
		}

		#endregion

		#region Mesh Types

		public static int[] AntiClockwise()
		{
			// Reverses both Clockwise triangles (0,2,3 becomes 0,3,2 and 0,1,2 becomes 0,2,1), so
			// the diagonal stays the same and only the facing changes.
			return new int[] { 0, 3, 2, 0, 2, 1 };
		}

		public static int[] Clockwise()
		{
			return new int[] { 0, 1, 2, 0, 2, 3 };
		}

		#endregion
	}
}
