/*
 * Supplies the triangle indices for a six-vertex hexagon, four triangles over vertices 0 to 5, in
 * one of two winding orders chosen by RotationType.
 */
using Discord.Graphics.Data;

namespace Discord.Graphics.Utilities.HexagonUtilities
{
	public static class GenerateHexagonIndexList
	{
		#region Perform

		public static int[] Perform(RotationType rotation)
		{
			switch (rotation)
			{
				case RotationType.AntiClockwise: return AntiClockwise();
				case RotationType.Clockwise: return Clockwise();
				default: throw new System.NotImplementedException("unknown rotation requested for hexagon indices");
			}
		}

		#endregion

		#region Mesh Types

		public static int[] AntiClockwise()
		{
			// Besides reversing the winding, this splits the interior differently, using diagonals
			// 0-2, 2-5 and 3-5 where Clockwise uses 0-2, 0-3 and 3-5.
			return new int[] { 5, 4, 3, 5, 3, 2, 5, 2, 0, 0, 2, 1 };
		}

		public static int[] Clockwise()
		{
			return new int[] { 0, 1, 2, 0, 2, 3, 0, 3, 5, 5, 3, 4 };
		}

		#endregion
	}
}
