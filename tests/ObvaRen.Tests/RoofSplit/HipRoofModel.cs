using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;
using ObvaRen.SplitExtentions.Models;

namespace ObvaRen.Tests.RoofSplit
{
    /// <summary>
    /// A hip roof 20 ft by 12 ft on a level at 10 ft, ridge from x 6 to 14 at 13 ft: the south
    /// side (face 0) is a trapezoid rising toward +Y, the north side (1) its mirror, the east and
    /// west ends (2, 3) triangles.
    /// </summary>
    internal class HipRoofModel
    {
        public const double FeetToMm = 304.8;

        public HipRoofModel()
        {
            Doc = new Document();
            UiDoc = new UIDocument(Doc);
            using (var transaction = new Transaction(Doc, "model"))
            {
                transaction.Start();
                var level = Doc.AddElement(new Level(Doc) { Name = "Roof level", Elevation = 10 });
                var type = Doc.AddElement(new RoofType(Doc) { Name = "Panel roof" });
                Roof = Doc.AddElement(new FootPrintRoof(Doc));
                Roof.ChangeTypeId(type.Id);
                Roof.SetState("LevelId", level.Id);
                Roof.FacePolygons = new List<IList<XYZ>>
                {
                    new List<XYZ> { P(0, 0, 10), P(20, 0, 10), P(14, 6, 13), P(6, 6, 13) },
                    new List<XYZ> { P(20, 12, 10), P(0, 12, 10), P(6, 6, 13), P(14, 6, 13) },
                    new List<XYZ> { P(20, 0, 10), P(20, 12, 10), P(14, 6, 13) },
                    new List<XYZ> { P(0, 12, 10), P(0, 0, 10), P(6, 6, 13) },
                };
                transaction.Commit();
            }

            Manager = new RoofSplitManager(UiDoc)
            {
                RoofSettings = new RoofSplitSettings { PanelWidth = 4 * FeetToMm },
                PanelSettings = new PanelSplitSettings { MaximalSpacing = 3 * FeetToMm, ArraySpacing = 3 * FeetToMm },
            };
        }

        public Document Doc { get; }
        public UIDocument UiDoc { get; }
        public FootPrintRoof Roof { get; }
        public RoofSplitManager Manager { get; }

        public static XYZ P(double x, double y, double z) => new XYZ(x, y, z);

        /// <summary>A point on the south side at x, y (its height follows from the slope).</summary>
        public static XYZ South(double x, double y) => P(x, y, 10 + y / 2);

        public static LayoutSplitOptions Options(bool allowCenter = true, bool allowBigger = false) => new LayoutSplitOptions(allowCenter, allowBigger);

        public void PickRoof() => UiDoc.Selection.QueuePick(Roof.Id);

        public void PickSouth(double x = 10, double y = 1) => UiDoc.Selection.QueuePick(Roof.Id, South(x, y));

        public void PickLine(Element line) => UiDoc.Selection.QueuePick(line.Id);

        /// <summary>Runs an operation as the floating window's task does: in a transaction, kept unless it reports an error.</summary>
        public bool Run(System.Func<RoofSplitManager, bool> operation)
        {
            Manager.DocH.StartTransaction("task");
            RoofSplitManager.CreateLineStylesForDesigner(Doc);
            var isError = operation(Manager);
            Manager.DocH.CommitTransaction(!isError);
            return isError;
        }

        public List<ModelCurve> Lines(CreateForType? kind = null) =>
            Doc.Elements.OfType<ModelCurve>().Where(l => SplitData.Read(l) is SplitData d && (kind == null || d.Kind == kind)).ToList();

        /// <summary>The x of the south side's layout lines, which run up the slope.</summary>
        public List<double> SouthLineXs() =>
            Lines().Where(l => SplitData.Read(l).Side.EndsWith(":0:SURFACE")).Select(l => System.Math.Round(l.GeometryCurve.GetEndPoint(0).X, 6)).OrderBy(x => x).ToList();

        public List<FootPrintRoof> Panels(CreateForType kind) =>
            Doc.Elements.OfType<FootPrintRoof>().Where(r => SplitData.Read(r) is SplitData d && d.Kind == kind).ToList();

        /// <summary>The x extents of a panel roof's footprint.</summary>
        public static double[] XRange(FootPrintRoof panel)
        {
            var xs = panel.GetProfiles().get_Item(0).SelectMany(c => new[] { c.GeometryCurve.GetEndPoint(0).X, c.GeometryCurve.GetEndPoint(1).X }).ToList();
            return new[] { System.Math.Round(xs.Min(), 6), System.Math.Round(xs.Max(), 6) };
        }
    }
}
