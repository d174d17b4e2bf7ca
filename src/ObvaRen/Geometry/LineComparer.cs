/*
 * Lets Revit lines key hash sets and dictionaries, comparing them through LineUtils.AreLinesEqual
 * and hashing the joined text of both endpoints.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ObvaRen.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }

            catch
            {
            }
            // If reading either endpoint throws, the hash falls back to the line object's own hash
            // code.
            return obj.GetHashCode();
        }
    }

}
