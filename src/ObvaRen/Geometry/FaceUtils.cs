using Autodesk.Revit.DB;

namespace ObvaRen.Geometry
{
    public static class FaceUtils
    {
        /// <summary>
        /// The face the reference points at, with its element's transform (the instance's for a
        /// family instance); null when the reference is not to a face.
        /// </summary>
        public static FaceAndTransfom GetFaceFromReference(Reference reference, Document doc)
        {
            var element = doc.GetElement(reference.ElementId);
            if (!(element?.GetGeometryObjectFromReference(reference) is Face face))
            {
                return null;
            }

            return new FaceAndTransfom(face, (element as FamilyInstance)?.GetTotalTransform() ?? Transform.Identity);
        }
    }
}
