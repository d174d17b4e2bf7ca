// Stand-in for the wall-framing generator that FramingUpdater runs: that engine (studs, plates,
// headers, sills, cripples, noggings, connections) would outgrow all its callers, so this file does
// the smallest honest version of the work and is compiled into ObvaRen.dll with the types it shares.
// It places vertical studs of the frame's stud type along the host's location line, one at each end
// and one every stud spacing, leaves out the studs an opening's members stand in for, puts one
// member at each side of every opening, and settles a clash between a frame end and an opening's
// member by the opening's FrameEndIntersectionResolveType.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update
{
    internal static class WallFrameGenerator
    {
        /// <summary>
        /// Makes the frame's members and records their unique ids in the frame; false, with nothing
        /// made, when the host has no location line or height, or the stud type or spacing is missing.
        /// </summary>
        public static bool Generate(FrameHost host, TotalFrame frame)
        {
            var doc = host.Document;
            var info = frame.CommonWallFrameInfo;
            var line = (host.Host.Location as LocationCurve)?.Curve as Line;
            var symbol = doc.GetElement(new ElementId(info.StudTypeId)) as FamilySymbol;
            double height = host.Host.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM)?.AsDouble() ?? 0;
            if (line == null || symbol == null || height <= 0 || info.StudSpacing <= 0)
            {
                return false;
            }

            double width = symbol.LookupParameter("b")?.AsDouble() ?? 0;
            var studs = new List<double>();
            for (double at = info.StudSpacing; at < line.Length - width; at += info.StudSpacing)
            {
                if (!frame.Openings.Any(o => at > o.Left - width && at < o.Right + width))
                {
                    studs.Add(at);
                }
            }

            var ends = new List<double> { 0, line.Length };
            foreach (var opening in frame.Openings)
            {
                var sides = new List<double> { opening.Left, opening.Right };
                foreach (var clash in ends.SelectMany(e => sides.Where(s => Math.Abs(s - e) < width).Select(s => new { End = e, Side = s })).ToList())
                {
                    if (opening.InstanceSettings.FrameEndIntersectionResolveType == OpeningFrameEndIntersectsResolveType.DeleteFrameEnd)
                    {
                        ends.Remove(clash.End);
                    }
                    else
                    {
                        sides.Remove(clash.Side);
                    }
                }

                opening.Members.AddRange(sides.Select(s => Place(host, frame, line, symbol, height, s)));
            }

            frame.Members.AddRange(ends.Concat(studs).Select(s => Place(host, frame, line, symbol, height, s)));
            return true;
        }

        /// <summary>
        /// A vertical stud at the distance along the line, facing out of the host, linked to the
        /// host's layer; like the framing families, it has the material parameter.
        /// </summary>
        private static string Place(FrameHost host, TotalFrame frame, Line line, FamilySymbol symbol, double height, double at)
        {
            var doc = host.Document;
            var bottom = line.Evaluate(at, false);
            var stud = doc.AddElement(new FamilyInstance(doc) { Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFraming) });
            stud.ChangeTypeId(symbol.Id);
            new LocationCurve(stud).Curve = Line.CreateBound(bottom, bottom + XYZ.BasisZ * height);
            stud.FacingOrientation = host.Fv.Normal;
            stud.AddParameter(((BuiltInParameter)(-1005500)).ToString(), StorageType.ElementId, ElementId.InvalidElementId);
            new StudInfo { HostUniqueId = host.Host.UniqueId, LayerIndex = frame.LayerInfo.MainLayer.Index }.WriteTo(stud);
            return stud.UniqueId;
        }
    }
}
