/*
 * Stores left and right segment counts and reports whether exactly one segment exists overall, one
 * side holding one and the other none.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update
{
	public class LeftRightManager
	{
		private int _leftSegmentsCount;

		private int _rightSegmentsCount;

		public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
		{
			_leftSegmentsCount = leftSegmentsCount;
			_rightSegmentsCount = rightSegmentsCount;
		}

		public bool IsTopOrBottomSegmentSingleOne()
		{
			try
			{
				// Counts 1 and 0, or 0 and 1, return true; 1 and 1 or 2 and 0 fall through to
				// false.
				if (_leftSegmentsCount == 1 && _rightSegmentsCount == 0)
				{
					return true;
				}

				if (_leftSegmentsCount == 0 && _rightSegmentsCount == 1)
				{
					return true;
				}
			}
			catch
			{

			}

			return false;
		}
	}
}
