/*
 * Compares Revit lines by their Direction vectors alone, handing both equality and hashing to one
 * ParallelVectorEqualityComparer so the two stay consistent.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
	public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line>
	{
		#region Fields

		private IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

		#endregion Fields

		public ParallelLinesDirectionEqualityComparer()
		{
			Initialize();
		}

		/// <summary>
		/// The constructor calls this, and calling it again replaces the inner comparer.
		/// </summary>
		public void Initialize()
		{
			_parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
		}

		public bool Equals(Line line1, Line line2)
		{
			// Endpoints and position are ignored, so separate lines with matching directions
			// compare equal.
			return _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);
		}

		public int GetHashCode(Line line)
		{
			return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
		}
	}
}
