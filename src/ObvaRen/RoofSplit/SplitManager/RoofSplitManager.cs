using System;
using System.Collections.Generic;
using System.Linq;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ObvaRen.SplitExtentions.Enums;
using ObvaRen.SplitExtentions.Models;

namespace ObvaRen.RoofSplit.SplitManager
{
    /// <summary>
    /// Lays out panels on the roofs of one document: layout lines on the roof sides, panel splits
    /// and panel roofs. Every operation returns true on error, that is when a pick cannot be used;
    /// a cancelled pick (Esc) is no error and changes nothing.
    /// </summary>
    public class RoofSplitManager
    {
        public const string DesignerLineStyleName = "Roof Split Layout";

        private const double MillimetresPerFoot = 304.8;

        private readonly UIDocument _uiDocument;

        public RoofSplitManager(UIDocument uiDocument)
        {
            _uiDocument = uiDocument;
            DocH = new DocHelper(uiDocument.Document);
            TaskExecutor = new TaskExecutor();
            RoofSettings = RoofSplitSettings.Load();
            PanelSettings = PanelSplitSettings.Load();
        }

        public DocHelper DocH { get; }

        public TaskExecutor TaskExecutor { get; }

        public RoofSplitSettings RoofSettings { get; set; }

        public PanelSplitSettings PanelSettings { get; set; }

        /// <summary>
        /// Whether the user cancelled the last pick (Esc).
        /// </summary>
        public bool Cancelled { get; private set; }

        private Document Doc => DocH.Doc;

        /// <summary>
        /// Adds the line style of layout lines, a subcategory of Lines, unless it exists.
        /// </summary>
        public static void CreateLineStylesForDesigner(Document doc)
        {
            var lines = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            if (!lines.SubCategories.Contains(DesignerLineStyleName))
            {
                doc.Settings.Categories.NewSubcategory(lines, DesignerLineStyleName);
            }
        }

        /// <summary>
        /// Picks a roof and lays out every side of it, as a roof layout.
        /// </summary>
        public bool SplitRoof(SplitType splitType, LayoutSplitOptions options)
        {
            var roof = PickRoof();
            if (roof == null)
            {
                return false;
            }

            var sides = RoofSide.GetSides(roof);
            if (sides.Count == 0 || sides.Any(s => LayoutLines(s).Any()))
            {
                return true;
            }

            foreach (var side in sides)
            {
                LayOut(side, splitType, CreateForType.ONLY_ROOFS);
            }

            return false;
        }

        /// <summary>
        /// Picks a side and lays it out, as a side layout.
        /// </summary>
        public bool SplitRoofByFace(SplitType splitType, LayoutSplitOptions options)
        {
            var side = PickSide();
            if (side == null)
            {
                return false;
            }

            if (LayoutLines(side).Any())
            {
                return true;
            }

            LayOut(side, splitType, CreateForType.ONLY_SIDE_ROOFS);
            return false;
        }

        /// <summary>
        /// Picks a roof that has a layout, deletes its layout lines and lays it out again.
        /// </summary>
        public bool UpdateSplitRoof(SplitType splitType, LayoutSplitOptions options)
        {
            var roof = PickRoof();
            if (roof == null)
            {
                return false;
            }

            if (!DeleteLines(LayoutLines(d => d.RoofId == roof.Id)))
            {
                return true;
            }

            foreach (var side in RoofSide.GetSides(roof))
            {
                LayOut(side, splitType, CreateForType.ONLY_ROOFS);
            }

            return false;
        }

        /// <summary>
        /// Picks a side that has a layout, deletes its layout lines and lays it out again, as
        /// the same kind of layout.
        /// </summary>
        public bool UpdateSplitRoofByFace(SplitType splitType, LayoutSplitOptions options)
        {
            var side = PickSide();
            if (side == null)
            {
                return false;
            }

            var lines = LayoutLines(side);
            var kind = lines.Select(l => SplitData.Read(l).Kind).FirstOrDefault();
            if (!DeleteLines(lines))
            {
                return true;
            }

            LayOut(side, splitType, kind);
            return false;
        }

        /// <summary>
        /// Picks a side of a roof layout: its lines become a side layout.
        /// </summary>
        public bool ModifyRoofSidePanelsLayout()
        {
            var side = PickSide();
            if (side == null)
            {
                return false;
            }

            var lines = LayoutLines(side).Where(l => SplitData.Read(l).Kind == CreateForType.ONLY_ROOFS).ToList();
            foreach (var line in lines)
            {
                new SplitData(side.Roof.Id, side.Key, CreateForType.ONLY_SIDE_ROOFS).Write(line);
            }

            return lines.Count == 0;
        }

        /// <summary>
        /// Picks two points on a side and deletes its layout lines between them.
        /// </summary>
        public bool DeleteLayoutFromRegion()
        {
            var first = PickPointOnSide();
            if (first == null)
            {
                return false;
            }

            var second = PickPointOnSide();
            if (second == null)
            {
                return false;
            }

            var side = first.Item1;
            var lines = LayoutLines(side);
            if (second.Item1.Key != side.Key || lines.Count == 0)
            {
                return true;
            }

            var axis = Axis(side, lines);
            double from = side.Position(first.Item2, axis), to = side.Position(second.Item2, axis);
            DeleteLines(lines.Where(l => IsBetween(side.Position(l.GeometryCurve, axis), from, to)));
            return false;
        }

        /// <summary>
        /// Picks a side and deletes its layout lines.
        /// </summary>
        public bool DeleteLayoutFromSide()
        {
            var side = PickSide();
            return side != null && !DeleteLines(LayoutLines(side));
        }

        /// <summary>
        /// Picks a roof and deletes all its layout lines.
        /// </summary>
        public bool DeleteLayoutFromRoof()
        {
            var roof = PickRoof();
            return roof != null && !DeleteLines(LayoutLines(d => d.RoofId == roof.Id));
        }

        /// <summary>
        /// Picks a point on a panel and adds layout lines inside it by the rule.
        /// </summary>
        public bool SplitPanelToPanels(SplitBy splitBy, LayoutSplitOptions options)
        {
            var pick = PickPointOnSide();
            if (pick == null)
            {
                return false;
            }

            var panel = FindPanel(pick.Item1, pick.Item2);
            if (panel == null)
            {
                return true;
            }

            foreach (var offset in SplitPositions(splitBy, panel.Item3 - panel.Item2, options))
            {
                AddLines(pick.Item1, panel.Item1, panel.Item2 + offset, KindOf(pick.Item1));
            }

            return false;
        }

        /// <summary>
        /// Picks two points on a panel and adds lines every array spacing from the first toward
        /// the second, the first of them one spacing from the first point.
        /// </summary>
        public bool SplitPanelBySelected(LayoutSplitOptions options)
        {
            return SplitFromFirstToSecond(PanelSettings.ArraySpacing / MillimetresPerFoot);
        }

        /// <summary>
        /// As SplitPanelBySelected, with the first line at the settings offset from the first
        /// point; the offset dialog comes first when asked for, and closing it cancels.
        /// </summary>
        public bool SplitPanelByFirstToSecondWithOffset(bool showOffsetSettingForm, LayoutSplitOptions options)
        {
            if (showOffsetSettingForm && !ShowOffsetForm())
            {
                return false;
            }

            return SplitFromFirstToSecond(PanelSettings.Offset / MillimetresPerFoot);
        }

        /// <summary>
        /// Picks a layout line between two panels and deletes it, so the two become one.
        /// </summary>
        public bool JoinPanels()
        {
            var reference = Pick(ObjectType.Element, IsLayoutLine, "promptPickLayoutLine");
            if (reference != null)
            {
                Doc.Delete(reference.ElementId);
            }

            return false;
        }

        /// <summary>
        /// By one: a picked layout line moves to line up with a picked reference line of another
        /// side. By two: the lines of a picked side between the places of two reference lines
        /// are spaced as the reference side's lines. One by one: by one, until Esc.
        /// </summary>
        public bool AllignSplits(AllignType allignType, LayoutSplitOptions options)
        {
            if (allignType == AllignType.BY_TWO)
            {
                return AllignByTwo() ?? false;
            }

            var isError = AllignByOne();
            while (allignType == AllignType.ONE_BY_ONE && isError == false)
            {
                isError = AllignByOne();
            }

            return isError ?? false;
        }

        public void OpenSplitRoofSettings()
        {
            if (ShowSettings("cSplitRoofSettings", RoofSettings, nameof(RoofSplitSettings.PanelWidth), nameof(RoofSplitSettings.SplitAcrossSlope), nameof(RoofSplitSettings.WorkPointOffset)))
            {
                RoofSettings.Save();
            }
        }

        public void OpenSplitPanelSettings()
        {
            if (ShowSettings("cSplitPanelSettings", PanelSettings, nameof(PanelSplitSettings.MaximalSpacing), nameof(PanelSplitSettings.ArraySpacing), nameof(PanelSplitSettings.Offset)))
            {
                PanelSettings.Save();
            }
        }

        /// <summary>
        /// Picks a point on a panel and makes one panel roof of it.
        /// </summary>
        public bool CreateRoofFromPanel()
        {
            var pick = PickPointOnSide();
            if (pick == null)
            {
                return false;
            }

            var panel = FindPanel(pick.Item1, pick.Item2);
            if (panel == null)
            {
                return true;
            }

            CreatePanelRoof(pick.Item1, panel.Item1, panel.Item2, panel.Item3, CreateForType.ONLY_ROOFS);
            return false;
        }

        /// <summary>
        /// One side panel per panel of every side layout, in place of that side's earlier side
        /// panels.
        /// </summary>
        public bool CreateRoofPanelsForSide()
        {
            return CreatePanels(CreateForType.ONLY_SIDE_ROOFS);
        }

        /// <summary>
        /// One roof panel per panel of every roof layout, in place of that side's earlier roof
        /// panels.
        /// </summary>
        public bool CreateAllPanels()
        {
            return CreatePanels(CreateForType.ONLY_ROOFS);
        }

        /// <summary>
        /// Deletes every panel roof of the kind.
        /// </summary>
        public void DeleteRoof(CreateForType createForType)
        {
            var panels = PanelRoofs(d => d.Kind == createForType).Select(r => r.Id).ToList();
            if (panels.Count > 0)
            {
                Doc.Delete(panels);
            }
        }

        /// <summary>
        /// Where the rule puts lines in a panel of the width, measured from its start.
        /// </summary>
        private List<double> SplitPositions(SplitBy splitBy, double width, LayoutSplitOptions options)
        {
            var maximal = PanelSettings.MaximalSpacing / MillimetresPerFoot;
            var spacing = PanelSettings.ArraySpacing / MillimetresPerFoot;
            var positions = new List<double>();
            switch (splitBy)
            {
                case SplitBy.MIDDLE:
                    positions.Add(width / 2);
                    break;
                case SplitBy.MAXIMAL_SPACING:
                case SplitBy.EVEN_DIVIDER_MIDDLE:
                    var count = (int)Math.Ceiling(width / maximal - RoofSide.Tolerance);
                    count += splitBy == SplitBy.EVEN_DIVIDER_MIDDLE ? count % 2 : 0;
                    positions.AddRange(Enumerable.Range(1, count - 1).Select(i => i * width / count));
                    break;
                case SplitBy.ARRAY_FROM_MIDDLE:
                    var full = Math.Floor(width / spacing + RoofSide.Tolerance);
                    positions.AddRange(Enumerable.Range(0, (int)full + 1).Select(i => (width - full * spacing) / 2 + i * spacing));
                    break;
                case SplitBy.MIDDLE_AND_ARRAY:
                    for (var offset = 0.0; offset < width / 2; offset += spacing)
                    {
                        positions.Add(width / 2 - offset);
                        positions.Add(width / 2 + offset);
                    }

                    break;
                case SplitBy.SPLIT_FROM_BOTH_ENDS:
                    var fromEach = Math.Floor(width / (2 * spacing) + RoofSide.Tolerance);
                    positions.AddRange(Enumerable.Range(1, (int)fromEach).SelectMany(i => new[] { i * spacing, width - i * spacing }));
                    var start = fromEach * spacing;
                    var remainder = width - 2 * start;
                    var parts = remainder > spacing + RoofSide.Tolerance && !options.AllowDglrBiggerThenStudSpacing
                        ? (int)Math.Ceiling(remainder / spacing - RoofSide.Tolerance)
                        : options.AllowCenterForFreeBoth ? 1 : 2;
                    positions.AddRange(Enumerable.Range(1, parts - 1).Select(i => start + i * remainder / parts));
                    break;
            }

            return Distinct(positions.Where(p => p > RoofSide.Tolerance && p < width - RoofSide.Tolerance));
        }

        private bool SplitFromFirstToSecond(double firstOffset)
        {
            var first = PickPointOnSide();
            if (first == null)
            {
                return false;
            }

            var second = PickPointOnSide();
            if (second == null)
            {
                return false;
            }

            var side = first.Item1;
            var panel = FindPanel(side, first.Item2);
            if (panel == null || second.Item1.Key != side.Key)
            {
                return true;
            }

            var axis = panel.Item1;
            var from = side.Position(first.Item2, axis);
            var direction = Math.Sign(side.Position(second.Item2, axis) - from);
            if (direction == 0)
            {
                return true;
            }

            var spacing = PanelSettings.ArraySpacing / MillimetresPerFoot;
            for (var position = from + direction * firstOffset; IsBetween(position, panel.Item2, panel.Item3); position += direction * spacing)
            {
                AddLines(side, axis, position, KindOf(side));
            }

            return false;
        }

        /// <summary>
        /// Moves a picked layout line to line up with a picked reference line; null when
        /// cancelled.
        /// </summary>
        private bool? AllignByOne()
        {
            var reference = PickLayoutLine();
            var target = reference == null ? null : PickLayoutLine();
            if (target == null)
            {
                return null;
            }

            var data = SplitData.Read(target);
            var side = FindSide(data);
            if (side == null || data.Side == SplitData.Read(reference).Side)
            {
                return true;
            }

            var axis = side.AxisOf((Line)target.GeometryCurve);
            var lines = side.LinesAt(axis, LineUpPosition(reference, side, axis));
            if (lines.Count == 0)
            {
                return true;
            }

            ((LocationCurve)target.Location).Curve = lines[0];
            return false;
        }

        /// <summary>
        /// Gives a picked side, between the places of two reference lines, the reference side's
        /// lines there; null when cancelled.
        /// </summary>
        private bool? AllignByTwo()
        {
            var first = PickLayoutLine();
            var second = first == null ? null : PickLayoutLine();
            var side = second == null ? null : PickSide();
            if (side == null)
            {
                return null;
            }

            var data = SplitData.Read(first);
            var referenceSide = FindSide(data);
            if (referenceSide == null || SplitData.Read(second).Side != data.Side || side.Key == data.Side)
            {
                return true;
            }

            var referenceAxis = referenceSide.AxisOf((Line)first.GeometryCurve);
            double from = referenceSide.Position(first.GeometryCurve, referenceAxis), to = referenceSide.Position(second.GeometryCurve, referenceAxis);
            var references = LayoutLines(referenceSide).Where(l => IsWithin(referenceSide.Position(l.GeometryCurve, referenceAxis), from, to));
            var lines = LayoutLines(side);
            var axis = Axis(side, lines);
            var positions = Distinct(references.Select(l => LineUpPosition(l, side, axis)));
            var kind = lines.Count > 0 ? SplitData.Read(lines[0]).Kind : data.Kind;
            DeleteLines(lines.Where(l => IsWithin(side.Position(l.GeometryCurve, axis), positions[0], positions[positions.Count - 1])));
            foreach (var position in positions)
            {
                AddLines(side, axis, position, kind);
            }

            return false;
        }

        /// <summary>
        /// Where on the side a line stands that lines up with the reference line: at the same
        /// height when the side's lines stand up the slope, else at the same place along the
        /// contour.
        /// </summary>
        private static double LineUpPosition(CurveElement reference, RoofSide side, XYZ axis)
        {
            var point = reference.GeometryCurve.Evaluate(0.5, true);
            return Math.Abs(axis.Z) > RoofSide.Tolerance ? (point.Z - side.Outline[0].Z) / axis.Z : side.Position(point, axis);
        }

        private bool ShowOffsetForm()
        {
            if (!ShowSettings("cSplitPanelByFirstToSecondWithOffset", PanelSettings, nameof(PanelSplitSettings.Offset)))
            {
                return false;
            }

            PanelSettings.Save();
            return true;
        }

        /// <summary>
        /// Shows the settings dialog for the properties; true when the user confirms it.
        /// </summary>
        private static bool ShowSettings(string titleKey, object settings, params string[] properties)
        {
            return new Forms.SplitSettingsWindow(Localization.GetString(titleKey), settings, properties).ShowDialog() == true;
        }

        private bool CreatePanels(CreateForType kind)
        {
            var sides = LayoutLines(d => d.Kind == kind).Select(SplitData.Read)
                .GroupBy(d => d.Side).Select(g => FindSide(g.First())).Where(s => s != null).ToList();
            foreach (var side in sides)
            {
                var earlier = PanelRoofs(d => d.Side == side.Key && d.Kind == kind).Select(r => r.Id).ToList();
                if (earlier.Count > 0)
                {
                    Doc.Delete(earlier);
                }

                var lines = LayoutLines(side);
                var axis = Axis(side, lines);
                var bounds = Bounds(side, lines, axis);
                for (var i = 0; i + 1 < bounds.Count; i++)
                {
                    CreatePanelRoof(side, axis, bounds[i], bounds[i + 1], kind);
                }
            }

            return sides.Count == 0;
        }

        private void LayOut(RoofSide side, SplitType splitType, CreateForType kind)
        {
            var axis = Axis(side, LayoutLines(side));
            double min = side.Min(axis), max = side.Max(axis);
            IEnumerable<double> positions;
            if (splitType == SplitType.BY_ROOF_SEGMENTS)
            {
                positions = side.Outline.Select(p => side.Position(p, axis));
            }
            else
            {
                var width = RoofSettings.PanelWidth / MillimetresPerFoot;
                var workPoint = RoofSettings.WorkPointOffset / MillimetresPerFoot;
                positions = Enumerable.Range(0, (int)Math.Ceiling((max - min) / width) + 1)
                    .Select(k => workPoint + (Math.Floor((min - workPoint) / width) + k) * width);
            }

            foreach (var position in Distinct(positions.Where(p => p > min + RoofSide.Tolerance && p < max - RoofSide.Tolerance)))
            {
                AddLines(side, axis, position, kind);
            }
        }

        private void AddLines(RoofSide side, XYZ axis, double position, CreateForType kind)
        {
            var sketchPlane = SketchPlane.Create(Doc, Plane.CreateByNormalAndOrigin(side.Normal, side.Outline[0]));
            var style = Doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines).SubCategories
                .get_Item(DesignerLineStyleName)?.GetGraphicsStyle(GraphicsStyleType.Projection);
            foreach (var line in side.LinesAt(axis, position))
            {
                var modelLine = Doc.Create.NewModelCurve(line, sketchPlane);
                if (style != null)
                {
                    modelLine.LineStyle = style;
                }

                new SplitData(side.Roof.Id, side.Key, kind).Write(modelLine);
            }
        }

        private void CreatePanelRoof(RoofSide side, XYZ axis, double from, double to, CreateForType kind)
        {
            var panel = side.Clip(axis, from, to);
            var level = Doc.GetElement(side.Roof.LevelId) as Level;
            var elevation = level?.Elevation ?? 0;
            var footprint = new CurveArray();
            var edges = new List<Line>();
            for (var i = 0; i < panel.Count; i++)
            {
                XYZ p = panel[i], q = panel[(i + 1) % panel.Count];
                if (new XYZ(p.X - q.X, p.Y - q.Y, 0).GetLength() > RoofSide.Tolerance)
                {
                    footprint.Append(Line.CreateBound(new XYZ(p.X, p.Y, elevation), new XYZ(q.X, q.Y, elevation)));
                    edges.Add(Line.CreateBound(p, q));
                }
            }

            var roof = Doc.Create.NewFootPrintRoof(footprint, level, side.Roof.RoofType, out var mapping);

            // The plane of the side rises from its lowest edge: that edge defines the slope, at
            // the edge's height.
            var eave = edges.Select((e, i) => i)
                .OrderBy(i => Math.Round(edges[i].Evaluate(0.5, true).Z / RoofSide.Tolerance))
                .ThenBy(i => Math.Abs(edges[i].Direction.Z)).First();
            var slope = new XYZ(side.Normal.X, side.Normal.Y, 0).GetLength() / side.Normal.Z;
            if (slope > RoofSide.Tolerance)
            {
                roof.set_DefinesSlope(mapping.get_Item(eave), true);
                roof.set_SlopeAngle(mapping.get_Item(eave), slope);
            }

            roof.get_Parameter(BuiltInParameter.ROOF_LEVEL_OFFSET_PARAM).Set(edges[eave].Evaluate(0.5, true).Z - elevation);
            new SplitData(side.Roof.Id, side.Key, kind).Write(roof);
        }

        /// <summary>
        /// The panel of the side's layout around the point: its axis and the positions of its
        /// two ends; null when the side has no layout.
        /// </summary>
        private Tuple<XYZ, double, double> FindPanel(RoofSide side, XYZ point)
        {
            var lines = LayoutLines(side);
            if (lines.Count == 0)
            {
                return null;
            }

            var axis = Axis(side, lines);
            var bounds = Bounds(side, lines, axis);
            var position = side.Position(point, axis);
            var i = Math.Max(0, Math.Min(bounds.Count - 2, bounds.FindLastIndex(b => b <= position)));
            return Tuple.Create(axis, bounds[i], bounds[i + 1]);
        }

        /// <summary>
        /// The side's start, the positions of its layout lines and its end, in order.
        /// </summary>
        private static List<double> Bounds(RoofSide side, IEnumerable<CurveElement> lines, XYZ axis)
        {
            return Distinct(new[] { side.Min(axis), side.Max(axis) }.Concat(lines.Select(l => side.Position(l.GeometryCurve, axis))));
        }

        private static List<double> Distinct(IEnumerable<double> positions)
        {
            var distinct = new List<double>();
            foreach (var position in positions.OrderBy(p => p))
            {
                if (distinct.Count == 0 || position - distinct[distinct.Count - 1] > RoofSide.Tolerance)
                {
                    distinct.Add(position);
                }
            }

            return distinct;
        }

        private static bool IsBetween(double position, double from, double to)
        {
            return position > Math.Min(from, to) + RoofSide.Tolerance && position < Math.Max(from, to) - RoofSide.Tolerance;
        }

        private static bool IsWithin(double position, double from, double to)
        {
            return position > Math.Min(from, to) - RoofSide.Tolerance && position < Math.Max(from, to) + RoofSide.Tolerance;
        }

        /// <summary>
        /// The spacing axis of the side's layout lines; for a side without lines, that of the
        /// roof split settings.
        /// </summary>
        private XYZ Axis(RoofSide side, IList<CurveElement> lines)
        {
            return lines.Count > 0 ? side.AxisOf((Line)lines[0].GeometryCurve) : RoofSettings.SplitAcrossSlope ? side.UpSlope : side.Contour;
        }

        private CreateForType KindOf(RoofSide side)
        {
            return SplitData.Read(LayoutLines(side)[0]).Kind;
        }

        private List<CurveElement> LayoutLines(RoofSide side)
        {
            return LayoutLines(d => d.Side == side.Key);
        }

        private List<CurveElement> LayoutLines(Func<SplitData, bool> predicate)
        {
            return new FilteredElementCollector(Doc).OfClass(typeof(CurveElement)).Cast<CurveElement>()
                .Where(l => SplitData.Read(l) is SplitData data && predicate(data)).ToList();
        }

        private List<RoofBase> PanelRoofs(Func<SplitData, bool> predicate)
        {
            return new FilteredElementCollector(Doc).OfClass(typeof(RoofBase)).Cast<RoofBase>()
                .Where(r => SplitData.Read(r) is SplitData data && predicate(data)).ToList();
        }

        /// <summary>
        /// Deletes the lines; false when there are none.
        /// </summary>
        private bool DeleteLines(IEnumerable<CurveElement> lines)
        {
            var ids = lines.Select(l => l.Id).ToList();
            if (ids.Count > 0)
            {
                Doc.Delete(ids);
            }

            return ids.Count > 0;
        }

        private RoofSide FindSide(SplitData data)
        {
            return Doc.GetElement(data.RoofId) is RoofBase roof ? RoofSide.GetSides(roof).FirstOrDefault(s => s.Key == data.Side) : null;
        }

        private CurveElement PickLayoutLine()
        {
            var reference = Pick(ObjectType.Element, IsLayoutLine, "promptPickLayoutLine");
            return reference == null ? null : (CurveElement)Doc.GetElement(reference);
        }

        private RoofBase PickRoof()
        {
            var reference = Pick(ObjectType.Element, IsSourceRoof, "promptPickRoof");
            return reference == null ? null : Doc.GetElement(reference) as RoofBase;
        }

        /// <summary>
        /// The picked side; null when the pick is cancelled. A picked face that is no roof side
        /// is passed over, as the user cannot pick it.
        /// </summary>
        private RoofSide PickSide()
        {
            return PickPointOnSide(ObjectType.Face, "promptPickRoofSide")?.Item1;
        }

        private Tuple<RoofSide, XYZ> PickPointOnSide()
        {
            return PickPointOnSide(ObjectType.PointOnElement, "promptPickPointOnPanel");
        }

        private Tuple<RoofSide, XYZ> PickPointOnSide(ObjectType objectType, string prompt)
        {
            while (true)
            {
                var reference = Pick(objectType, IsSourceRoof, prompt);
                if (reference == null)
                {
                    return null;
                }

                var side = RoofSide.FromReference((RoofBase)Doc.GetElement(reference), reference);
                if (side != null)
                {
                    return Tuple.Create(side, reference.GlobalPoint);
                }
            }
        }

        private Reference Pick(ObjectType objectType, Func<Element, bool> allow, string prompt)
        {
            try
            {
                Cancelled = false;
                return _uiDocument.Selection.PickObject(objectType, new ElementSelectionFilter(allow), Localization.GetString(prompt));
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                Cancelled = true;
                return null;
            }
        }

        private static bool IsLayoutLine(Element element)
        {
            return element is CurveElement && SplitData.Read(element) != null;
        }

        private static bool IsSourceRoof(Element element)
        {
            return element is RoofBase && SplitData.Read(element) == null;
        }
    }
}
