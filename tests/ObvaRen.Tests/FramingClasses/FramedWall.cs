/*
 * Builds a small framed wall in a fresh document for the framing tests. One transaction creates
 * the stud type, the wall with its location line and height, and a hosted window. A TotalFrame is
 * then set up with spacing, stud type, main layer and one opening, and is framed through
 * FramingUpdater. The helpers read everything back from the frame stored on the wall, not from
 * Frame, so they show what the update actually persisted.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update;

namespace ObvaRen.Tests.FramingClasses
{
    /// <summary>
    /// A 10 ft wall, 8 ft high, facing -Y, with a window whose framing starts 0.1 ft from the wall's
    /// start, framed with 0.125 x 0.5 ft studs every 2 ft on layer 1 (material 77).
    /// </summary>
    internal class FramedWall
    {
        public FramedWall(OpeningFrameEndIntersectsResolveType resolveType)
        {
            Doc = new Document();
            UiDoc = new UIDocument(Doc);
            var transaction = new Transaction(Doc, "model");
            transaction.Start();
            Stud = Doc.AddElement(new FamilySymbol(Doc) { Name = "38x140" });
            Stud.AddParameter("b", StorageType.Double, 0.125);
            Stud.AddParameter("h", StorageType.Double, 0.5);
            Wall = Doc.AddElement(new Wall(Doc) { Orientation = XYZ.BasisY.Negate() });
            // The location line runs along X from 0 to 10, so each member's start X is its
            // position along the wall.
            new LocationCurve(Wall).Curve = Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0));
            Wall.AddParameter(nameof(BuiltInParameter.WALL_USER_HEIGHT_PARAM), StorageType.Double, 8.0);
            Window = Doc.AddElement(new FamilyInstance(Doc) { Category = Doc.Settings.Categories.get_Item(BuiltInCategory.OST_Windows), Host = Wall });
            transaction.Commit();

            Frame = new TotalFrame();
            Frame.CommonWallFrameInfo.StudSpacing = 2;
            // The frame refers to the stud type by its integer id, and deleting that type makes
            // later updates fail.
            Frame.CommonWallFrameInfo.StudTypeId = Stud.Id.IntegerValue;
            Frame.LayerInfo.MainLayer.Index = 1;
            Frame.LayerInfo.MainLayer.Layer = new CompoundStructureLayer { MaterialId = new ElementId(77) };
            Frame.Openings.Add(new FrameOpening { Guid = Window.UniqueId, Left = 0.1, Right = 3 });
            Frame.Openings[0].InstanceSettings.FrameEndIntersectionResolveType = resolveType;
            Host = new FrameHost(Wall);
            // Update returns true when it reports errors, so HasErrors is false for a wall that
            // framed cleanly.
            HasErrors = FramingUpdater.GetUpdaterForFrame(Host, Frame).Update(Frame);
        }

        public Document Doc { get; }
        public UIDocument UiDoc { get; }
        public FamilySymbol Stud { get; }
        public Wall Wall { get; }
        public FamilyInstance Window { get; }
        public TotalFrame Frame { get; }
        public FrameHost Host { get; }
        public bool HasErrors { get; }

        /// <summary>The frame stored on the wall, as read back.</summary>
        public TotalFrame Stored => TotalFrame.ReadAll(Wall).Single();

        /// <summary>Where the studs of the stored frame stand along the wall, in order.</summary>
        public IEnumerable<double> StudPositions(bool includeOpeningMembers) =>
            Stored.GetAllFrameBeams(Doc, includeOpeningMembers, false).Select(b => ((LocationCurve)b.Location).Curve.GetEndPoint(0).X).OrderBy(x => x);

        /// <summary>
        /// Matches the member whose start X lies within 1e-9 of x. Single throws if none or several
        /// match; for example, StudAt(2) throws because no member stands at 2 inside the opening.
        /// </summary>
        public FamilyInstance StudAt(double x) =>
            Stored.GetAllFrameBeams(Doc, true, false).Single(b => System.Math.Abs(((LocationCurve)b.Location).Curve.GetEndPoint(0).X - x) < 1e-9);
    }
}
