/*
 * Restricts Revit face picking to faces whose normal lies along one stored direction, pointing
 * either way. Elements are never filtered, and each picked reference is resolved to a face through
 * the stored document before its normal is compared.
 */
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using ObvaRen.Geometry;
namespace ObvaRen.Revit.FramingExtensions4D.Classes.Selection.Filters.NonFrameElements
{
	public class LocationLineBasedElementFaceByDirection : ISelectionFilter
	{
		readonly XYZ _directionAnySide;
		Document _doc;

		public LocationLineBasedElementFaceByDirection(Document doc, XYZ directionAnySide)
		{

			_doc = doc;
			_directionAnySide = directionAnySide;
		}

		public bool AllowElement(Element elem)
		{
			// Every element passes, so the filtering happens per face in AllowReference.
			return true;
		}

		public bool AllowReference(Reference reference, XYZ position)
		{
			var f = GetFaceFromReference(reference);
			// An unresolved face is rejected before its normal is compared.
			return f != null && VectorUtils.IsVectorsEqualAnySide(f.GetNormal(), _directionAnySide);
		}

		/// <summary>
		/// Find Face AND Transform
		/// </summary>
		public FaceAndTransfom GetFaceFromReference(Reference r)
		{
			return FaceUtils.GetFaceFromReference(r, _doc);
		}
	}

}
