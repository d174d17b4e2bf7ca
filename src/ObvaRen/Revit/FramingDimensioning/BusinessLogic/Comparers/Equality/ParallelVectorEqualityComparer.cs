using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
	/// <summary>
	/// Two vectors are equal when they are parallel, in the same or the opposite sense.
	/// </summary>
	public class ParallelVectorEqualityComparer : IEqualityComparer<XYZ>
	{
		private const double Tolerance = 1e-9;

		public bool Equals(XYZ vector1, XYZ vector2)
		{
			return vector1.Normalize().CrossProduct(vector2.Normalize()).GetLength() < Tolerance;
		}

		public int GetHashCode(XYZ vector)
		{
			// Near-parallel vectors may round to different directions, so every vector gets the
			// same hash and Equals alone decides.
			return 0;
		}
	}
}
