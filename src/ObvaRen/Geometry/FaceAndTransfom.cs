using Autodesk.Revit.DB;

namespace ObvaRen.Geometry
{
    /// <summary>
    /// A face with the transform from its element's coordinates to the model's.
    /// </summary>
    public class FaceAndTransfom
    {
        public FaceAndTransfom(Face face, Transform transform)
        {
            Face = face;
            Transform = transform;
        }

        public Face Face { get; }

        public Transform Transform { get; }

        /// <summary>
        /// The face's normal in model coordinates; null for a face that is not planar.
        /// </summary>
        public XYZ GetNormal()
        {
            return Face is PlanarFace planarFace ? Transform.OfVector(planarFace.FaceNormal).Normalize() : null;
        }
    }
}
