/*
 * Holds a Revit Document in a read-write property, given to the constructor or assigned later; the
 * parameterless constructor leaves it null.
 */
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
	public class WPF_DOC_HACk
	{
		private Document _projectDocument;
		public Document ProjectDocument
		{
			get { return _projectDocument; }
			set { _projectDocument = value; }
		}
		public WPF_DOC_HACk()
		{
		}

		public WPF_DOC_HACk(Document projectDocument)
		{
			ProjectDocument = projectDocument;
		}
	}
}
