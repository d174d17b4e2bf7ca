/*
 * Holds a snapshot of one Revit element's placement: its id, insertion point and host, plus
 * optional facing and hand orientation vectors and a rotation value. Every property has a plain
 * getter and setter, so callers can set or overwrite any value after construction; nothing is
 * validated or recomputed here.
 */
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        ElementId _id;
        XYZ _insertionPoint;
        Element _host;

        /// <summary>
        /// These stay null, and the rotation stays 0, after the three-argument constructor until a
        /// setter assigns them.
        /// </summary>
        XYZ _facingOrientation;
        XYZ _handOrientation;
        double _rotation;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Use this constructor when only the position and host are known.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// The argument order differs from the field order: rotation comes before hand orientation.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }
        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
