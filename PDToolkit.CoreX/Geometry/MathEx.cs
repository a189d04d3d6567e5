using System;

namespace PDToolkit.Geometry
{
	/// <summary>
	/// A static class encapsulating methods not in System.Math.
	/// </summary>
	public static class MathEx
	{
		/// <summary>
		/// Returns the smallest integral value that is greater than or equal to the specified distance.
		/// </summary>
		/// <param name="distance">distance</param>
		/// <returns>The smallest integral value that is greater than or equal to distance.</returns>
		public static VerticalDistance Ceiling(VerticalDistance distance)
		{
			// Rounds in the distance's own units, so 2.1 becomes 3; negatives round upward, -2.5
			// becoming -2.
			return new VerticalDistance(Math.Ceiling(distance.Value), distance.Units);
		}
	}
}
