using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace ObvaRen.Geometry
{
    /// <summary>
    /// A box whose sides follow two given directions and the direction normal to both. Transform
    /// maps the box's own coordinates, from zero to Size on each axis, to the model's.
    /// </summary>
    public class OrientedXYZBox
    {
        /// <summary>
        /// The box spanned across directionA by the two width points, across directionB by the two
        /// height points, and along the normal to both by all four points.
        /// </summary>
        public OrientedXYZBox(XYZ widthPoint1, XYZ widthPoint2, XYZ heightPoint1, XYZ heightPoint2, XYZ directionA, XYZ directionB, bool isNotVerticalElement)
        {
            var a = directionA.Normalize();
            var b = directionB.Normalize();
            var c = a.CrossProduct(b);
            double[] Along(XYZ axis, params XYZ[] points) => points.Select(p => p.DotProduct(axis)).ToArray();
            var onA = Along(a, widthPoint1, widthPoint2);
            var onB = Along(b, heightPoint1, heightPoint2);
            var onC = Along(c, widthPoint1, widthPoint2, heightPoint1, heightPoint2);

            Transform = Transform.Identity;
            Transform.BasisX = a;
            Transform.BasisY = b;
            Transform.BasisZ = c;
            Transform.Origin = a * onA.Min() + b * onB.Min() + c * onC.Min();
            Size = new XYZ(onA.Max() - onA.Min(), onB.Max() - onB.Min(), onC.Max() - onC.Min());
            IsNotVerticalElement = isNotVerticalElement;
        }

        public Transform Transform { get; }

        public XYZ Size { get; }

        public bool IsNotVerticalElement { get; }

        /// <summary>
        /// Draws the box's twelve edges as model lines; needs an open transaction.
        /// </summary>
        public void DrawBox(Document doc)
        {
            for (int axis = 0; axis < 3; axis++)
            {
                for (int i = 0; i < 4; i++)
                {
                    var edge = Line.CreateBound(Corner(axis, 0, i % 2, i / 2), Corner(axis, 1, i % 2, i / 2));
                    var normal = axis == 0 ? Transform.BasisY : axis == 1 ? Transform.BasisZ : Transform.BasisX;
                    doc.Create.NewModelCurve(edge, SketchPlane.Create(doc, Plane.CreateByNormalAndOrigin(normal, edge.GetEndPoint(0))));
                }
            }
        }

        private XYZ Corner(int axis, int along, int across1, int across2)
        {
            var local = new double[3];
            local[axis] = along;
            local[(axis + 1) % 3] = across1;
            local[(axis + 2) % 3] = across2;
            return Transform.OfPoint(new XYZ(local[0] * Size.X, local[1] * Size.Y, local[2] * Size.Z));
        }
    }
}
