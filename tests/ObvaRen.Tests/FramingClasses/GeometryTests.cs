/*
 * Tests OrientedBoundingBoxFromElement against a beam 10 ft along X whose type has b 0.5 and h
 * 1.0, and tests the face filter that accepts faces by direction. The constructor adds that type
 * once per test instance. Beam places each beam in its own transaction and leaves it without a
 * location line when given null.
 */
using System.Linq;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.Bounding;
using ObvaRen.Revit.FramingExtensions4D.Classes.Selection.Filters.NonFrameElements;
using Xunit;

namespace ObvaRen.Tests.FramingClasses
{
    [Collection("Framing")]
    public class GeometryTests
    {
        private readonly Document _doc = new Document();
        private readonly FamilySymbol _type;

        public GeometryTests()
        {
            var transaction = new Transaction(_doc, "types");
            transaction.Start();
            _type = _doc.AddElement(new FamilySymbol(_doc));
            _type.AddParameter("b", StorageType.Double, 0.5);
            _type.AddParameter("h", StorageType.Double, 1.0);
            transaction.Commit();
        }

        private FamilyInstance Beam(Line line)
        {
            var transaction = new Transaction(_doc, "beam");
            transaction.Start();
            var beam = _doc.AddElement(new FamilyInstance(_doc) { FacingOrientation = XYZ.BasisY });
            // Links the beam to the type whose b and h size its box.
            beam.ChangeTypeId(_type.Id);
            if (line != null)
            {
                new LocationCurve(beam).Curve = line;
            }

            transaction.Commit();
            return beam;
        }

        private static Line L(double x1, double y1, double z1, double x2, double y2, double z2) => Line.CreateBound(new XYZ(x1, y1, z1), new XYZ(x2, y2, z2));

        [Fact]
        public void OrientedBoundingBox_finds_would_be_beams_crossing_a_beam_and_draws_its_edges()
        {
            var box = new OrientedBoundingBoxFromElement(Beam(L(0, 0, 0, 10, 0, 0)));

            // The crossing lines use the same type, with X as the direction. A line at height 0 or
            // 0.9 crosses; one 5 ft up, or past the beam's end at x 11, does not.
            Assert.True(box.IsIntersecting(L(5, -3, 0, 5, 3, 0), _type, XYZ.BasisX));
            Assert.False(box.IsIntersecting(L(5, -3, 5, 5, 3, 5), _type, XYZ.BasisX));
            Assert.False(box.IsIntersecting(L(11, -3, 0, 11, 3, 0), _type, XYZ.BasisX));
            Assert.True(box.IsIntersecting(L(5, -3, 0.9, 5, 3, 0.9), _type, XYZ.BasisX));

            var transaction = new Transaction(_doc, "draw");
            transaction.Start();
            box.Draw(_doc);
            transaction.Commit();
            // A box has 12 edges: four each of 0.5, 1 and 10, matching b, h and the length.
            // Rounding to 9 places drops floating error before the compare.
            var edges = _doc.Elements.OfType<ModelLine>().Select(l => l.GeometryCurve.Length).OrderBy(l => l).ToList();
            Assert.Equal(new[] { 0.5, 0.5, 0.5, 0.5, 1, 1, 1, 1, 10, 10, 10, 10.0 }, edges.Select(l => System.Math.Round(l, 9)));
        }

        [Fact]
        public void OrientedBoundingBox_counts_a_touching_beam_only_when_edges_are_included()
        {
            var box = new OrientedBoundingBoxFromElement(Beam(L(0, 0, 0, 10, 0, 0)));
            var touching = L(5, -3, 1, 5, 3, 1);

            // A line at height 1 only touches the box. It counts by default, but not when the
            // edge-inclusion argument is false.
            Assert.True(box.IsIntersecting(touching, _type, XYZ.BasisX));
            Assert.False(box.IsIntersecting(touching, _type, XYZ.BasisX, false));
        }

        [Fact]
        public void OrientedBoundingBox_of_a_beam_without_location_line_is_null_and_crosses_nothing()
        {
            var box = new OrientedBoundingBoxFromElement(Beam(null));

            // Without a location line there is no box, IsIntersecting returns false, and Draw
            // completes without throwing.
            Assert.Null(box.GetBox());
            Assert.False(box.IsIntersecting(L(0, 0, 0, 10, 0, 0), _type, XYZ.BasisX));
            box.Draw(_doc);
        }

        [Fact]
        public void FaceByDirection_allows_faces_whose_model_normal_is_parallel_to_the_direction_either_way()
        {
            var transaction = new Transaction(_doc, "panel");
            transaction.Start();
            var panel = _doc.AddElement(new FamilyInstance(_doc) { FacingOrientation = XYZ.BasisZ, HandOrientation = XYZ.BasisX });
            new LocationPoint(panel).Point = new XYZ(1, 2, 3);
            transaction.Commit();
            // The panel's hand is on X and its facing on Z, so a face whose own normal is Y lands
            // on model Z, anti-parallel to -Z, and is accepted. A face normal of Z lands off that
            // axis and is refused, as is a reference with no face.
            var filter = new LocationLineBasedElementFaceByDirection(_doc, XYZ.BasisZ.Negate());

            Assert.True(filter.AllowElement(panel));
            Assert.True(filter.AllowReference(new Reference(panel, new PlanarFace(XYZ.BasisY, XYZ.Zero)), XYZ.Zero));
            Assert.False(filter.AllowReference(new Reference(panel, new PlanarFace(XYZ.BasisZ, XYZ.Zero)), XYZ.Zero));
            Assert.False(filter.AllowReference(new Reference(panel), XYZ.Zero));
        }
    }
}
