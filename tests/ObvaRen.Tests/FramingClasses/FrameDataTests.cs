/*
 * Tests the framing workflow on a fresh FramedWall: reversing how an opening resolves a clash with
 * the frame end, the updater's copy of the layer material, an update that cannot frame the host,
 * the selection filters for framed members, the slope-and-shift stud recalculation and the
 * left/right single-segment check. Each test builds its own wall, so no frame carries over between
 * tests. Tests in the Framing collection do not run in parallel with each other, which matters
 * while one of them flips a static global setting.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening.Services;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Studs;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update;
using ObvaRen.Revit.FramingExtensions4D.Classes.Selection;
using Xunit;

namespace ObvaRen.Tests.FramingClasses
{
    [Collection("Framing")]
    public class FrameDataTests
    {
        /// <summary>
        /// Expected first stud position when the window's framing is kept: FramedWall sets the
        /// opening's Left to 0.1, so under DeleteFrameEnd the wall-end stud at 0 gives way and the
        /// opening member at 0.1 comes first.
        /// </summary>
        private const double Clash = 0.1;

        [Fact]
        public void ReverseOpening_flips_the_picked_openings_resolve_type_stores_it_and_reframes_the_wall()
        {
            var wall = new FramedWall(OpeningFrameEndIntersectsResolveType.DeleteFrameEnd);
            // Spacing 2 over the 10 ft wall would give studs at 0, 2, … 10. The expected list has
            // none at 2, which lies inside the opening's 0.1 to 3 span, and has one at 3, the
            // opening's Right.
            Assert.Equal(new[] { Clash, 3, 4, 6, 8, 10 }, wall.StudPositions(true));
            // The queued reference is what the service's pick receives, as if the user clicked the
            // window.
            wall.UiDoc.Selection.Picks.Enqueue(new Reference(wall.Window));

            var result = new ReverseOpeningFrameEndIntersectionService(wall.UiDoc).PromptToReverseDeleteType();

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal(OpeningFrameEndIntersectsResolveType.DeleteOpeningElements, wall.Stored.Openings[0].InstanceSettings.FrameEndIntersectionResolveType);
            // After the flip the opening elements give way instead. The first stud moves from 0.1
            // to the wall end at 0, the rest stay put, and the selection is left empty.
            Assert.Equal(new[] { 0, 3, 4, 6, 8, 10.0 }, wall.StudPositions(true));
            Assert.Empty(wall.UiDoc.Selection.GetElementIds());
        }

        [Fact]
        public void ReverseOpening_is_cancelled_by_Esc_by_an_unframed_host_and_by_a_failed_update()
        {
            var wall = new FramedWall(OpeningFrameEndIntersectsResolveType.DeleteFrameEnd);
            var service = new ReverseOpeningFrameEndIntersectionService(wall.UiDoc);
            // With no pick queued the prompt behaves as Esc and returns Cancelled.
            Assert.Equal(Result.Cancelled, service.PromptToReverseDeleteType());

            var transaction = new Transaction(wall.Doc, "other wall");
            transaction.Start();
            // A window-category instance hosted by a second wall that has no frame stored on it,
            // so there is nothing to reverse.
            var door = wall.Doc.AddElement(new FamilyInstance(wall.Doc) { Category = wall.Window.Category, Host = wall.Doc.AddElement(new Wall(wall.Doc)) });
            transaction.Commit();
            wall.UiDoc.Selection.Picks.Enqueue(new Reference(door));
            Assert.Equal(Result.Cancelled, service.PromptToReverseDeleteType());

            transaction.Start();
            // Deleting the stud type makes the reframing update fail. Afterwards the stored
            // resolve type still reads as flipped, while the six members already placed stay as
            // they were.
            wall.Doc.Delete(wall.Stud.Id);
            transaction.Commit();
            wall.UiDoc.Selection.Picks.Enqueue(new Reference(wall.Window));
            Assert.Equal(Result.Cancelled, service.PromptToReverseDeleteType());
            Assert.Equal(OpeningFrameEndIntersectsResolveType.DeleteOpeningElements, wall.Stored.Openings[0].InstanceSettings.FrameEndIntersectionResolveType);
            Assert.Equal(6, wall.StudPositions(true).Count());
        }

        [Fact]
        public void Update_gives_every_member_the_layer_material_only_when_the_setting_is_on()
        {
            var materialParameter = (BuiltInParameter)(-1005500);
            try
            {
                // The setting is static and global. It is set before the wall is built, because
                // the constructor's update does the copy, and it is reset in finally so later
                // tests start with it off.
                GLOBAL_SETTINGS.CopyMaterialFromLayerToElements = true;
                var wall = new FramedWall(OpeningFrameEndIntersectsResolveType.DeleteFrameEnd);
                // Every member, opening members included, carries material 77, the one FramedWall
                // gives the main layer.
                Assert.All(wall.Stored.GetAllFrameBeams(wall.Doc, true, false), b => Assert.Equal(77, b.get_Parameter(materialParameter).AsElementId().IntegerValue));

                GLOBAL_SETTINGS.CopyMaterialFromLayerToElements = false;
                // Update returns true on errors, so false here means the reframe succeeded. With
                // the setting off, every member ends up with the invalid id, -1.
                Assert.False(FramingUpdater.GetUpdaterForFrame(wall.Host, wall.Frame).Update(wall.Frame));
                Assert.All(wall.Stored.GetAllFrameBeams(wall.Doc, true, false), b => Assert.Equal(-1, b.get_Parameter(materialParameter).AsElementId().IntegerValue));
            }
            finally
            {
                GLOBAL_SETTINGS.CopyMaterialFromLayerToElements = false;
            }
        }

        [Fact]
        public void Update_fails_without_changes_when_the_host_cannot_be_framed()
        {
            var wall = new FramedWall(OpeningFrameEndIntersectsResolveType.DeleteOpeningElements);
            // A spacing of 0 cannot lay out studs. This edits only the in-memory frame, not the
            // one stored on the wall.
            wall.Frame.CommonWallFrameInfo.StudSpacing = 0;

            Assert.True(FramingUpdater.GetUpdaterForFrame(wall.Host, wall.Frame).Update(wall.Frame));

            // The failed update leaves the stored frame and its members as they were: spacing 2,
            // with the first stud at 0 under DeleteOpeningElements.
            Assert.Equal(new[] { 0, 3, 4, 6, 8, 10.0 }, wall.StudPositions(true));
            Assert.Equal(2, wall.Stored.CommonWallFrameInfo.StudSpacing);
            wall.Frame.CommonWallFrameInfo.StudSpacing = 2;
            Assert.False(FramingUpdater.GetUpdaterForFrame(wall.Host, wall.Frame).Update(wall.Frame));
            // Restoring the spacing reframes cleanly and still yields six members besides the
            // window, so the failed attempt left no extra instances behind.
            Assert.Equal(6, wall.Doc.Elements.OfType<FamilyInstance>().Count(b => b != wall.Window));
        }

        [Fact]
        public void StudSelectionFilters_let_the_user_pick_only_members_the_framing_made()
        {
            var wall = new FramedWall(OpeningFrameEndIntersectsResolveType.DeleteFrameEnd);
            var transaction = new Transaction(wall.Doc, "beam");
            transaction.Start();
            // One element shares a stud's category but was not made by the framing, and a plain
            // Element has that category too. Together they show the filters check more than
            // category.
            var beam = wall.Doc.AddElement(new FamilyInstance(wall.Doc) { Category = wall.StudAt(4).Category });
            var model = wall.Doc.AddElement(new Element(wall.Doc) { Category = wall.StudAt(4).Category });
            transaction.Commit();

            foreach (ISelectionFilter filter in new ISelectionFilter[] { new StudSelectionFilter(), new CurretToolStudSelectionFilter() })
            {
                foreach (var element in new Element[] { wall.Wall, wall.Window, beam, model, wall.StudAt(4) })
                {
                    wall.UiDoc.Selection.Picks.Enqueue(new Reference(element));
                }

                // PickObject passes over queued elements the filter rejects. Getting back the stud
                // at 4, queued last, shows the wall, window, foreign beam and model element were
                // all refused by both filters.
                Assert.Equal(wall.StudAt(4).Id, wall.UiDoc.Selection.PickObject(ObjectType.Element, filter, "stud").ElementId);
                // AllowReference rejects even a reference to a stud that AllowElement accepts.
                Assert.False(filter.AllowReference(new Reference(wall.StudAt(4)), XYZ.Zero));
            }
        }

        [Fact]
        public void BraceGroupElementSelectionFilter_accepts_only_studs_of_a_bracing_group()
        {
            var wall = new FramedWall(OpeningFrameEndIntersectsResolveType.DeleteFrameEnd);
            // The group lists the stud at 4 by UniqueId and is persisted on the main layer, so the
            // filter can find it through the stored frame.
            wall.Frame.BracingGroups.Add(new BracingGroup { Beams = { wall.StudAt(4).UniqueId } });
            wall.Frame.PersistOn(wall.Host, wall.Frame.LayerInfo.MainLayer);
            var filter = new BraceGroupElementSelectionFilter(new StudSelectionFilter());

            Assert.True(filter.AllowElement(wall.StudAt(4)));
            Assert.False(filter.AllowElement(wall.StudAt(6)));
            Assert.False(filter.AllowElement(wall.Window));
            Assert.False(filter.AllowReference(new Reference(wall.StudAt(4)), XYZ.Zero));

            var transaction = new Transaction(wall.Doc, "delete wall");
            transaction.Start();
            // Once the host wall is deleted the same stud is refused, so membership depends on the
            // host still being in the document.
            wall.Doc.Delete(wall.Wall.Id);
            transaction.Commit();
            Assert.False(filter.AllowElement(wall.StudAt(4)));
        }

        [Fact]
        public void ReCalculate_moves_a_stud_end_by_the_shift_times_the_slope_tangent_where_the_joined_frame_is_not_rotated()
        {
            var wall = new FramedWall(OpeningFrameEndIntersectsResolveType.DeleteFrameEnd);
            // tan(atan 0.2) is 0.2, so a 0.5 ft sideways shift moves a stud end 0.2 × 0.5 = 0.1 ft
            // along the stud.
            wall.Frame.CommonWallFrameInfo.FrameHostSlope = Math.Atan(0.2);
            var calculator = new RotateBySlopeAndPushToSideReCalculator(new WallFramingManager(wall.Host, wall.Frame));
            var stud = Line.CreateBound(XYZ.Zero, new XYZ(0, 0, 8));
            // A ProfileSegment with no FrameSlope set differs from the host slope, so the join
            // counts as not rotated with the frame.
            var flat = new ProfileSegment();
            var toSide = XYZ.BasisY * -0.5;

            // A segment in the fourth argument moves the start point, and one in the third
            // argument moves the end point. The -Y shift raises the point by 0.1 and the +Y shift
            // lowers it: start 0 becomes 0.1 or -0.1, end 8 becomes 8.1 or 7.9.
            Assert.True(calculator.ReCalculate(stud, toSide, null, flat).GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, 0, 0.1)));
            Assert.True(calculator.ReCalculate(stud, toSide.Negate(), null, flat).GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, 0, -0.1)));
            Assert.True(calculator.ReCalculate(stud, toSide, flat, null).GetEndPoint(1).IsAlmostEqualTo(new XYZ(0, 0, 8.1)));
            Assert.True(calculator.ReCalculate(stud, toSide.Negate(), flat, null).GetEndPoint(1).IsAlmostEqualTo(new XYZ(0, 0, 7.9)));
        }

        [Fact]
        public void ReCalculate_keeps_the_stud_for_a_same_slope_join_no_join_no_slope_or_no_shift()
        {
            var wall = new FramedWall(OpeningFrameEndIntersectsResolveType.DeleteFrameEnd);
            wall.Frame.CommonWallFrameInfo.FrameHostSlope = 0.3;
            var calculator = new RotateBySlopeAndPushToSideReCalculator(new WallFramingManager(wall.Host, wall.Frame));
            var stud = Line.CreateBound(XYZ.Zero, new XYZ(0, 0, 8));
            var same = new ProfileSegment { FrameSlope = 0.3 };

            // Assert.Same shows the original line instance comes back, not a rebuilt copy. This
            // holds for both joins at the host slope 0.3, for no joins, for zero shift, and for a
            // host slope of 0 even with sloped joins.
            Assert.Same(stud, calculator.ReCalculate(stud, XYZ.BasisY, same, same));
            Assert.Same(stud, calculator.ReCalculate(stud, XYZ.BasisY, null, null));
            Assert.Same(stud, calculator.ReCalculate(stud, XYZ.Zero, new ProfileSegment(), new ProfileSegment()));
            wall.Frame.CommonWallFrameInfo.FrameHostSlope = 0;
            Assert.Same(stud, calculator.ReCalculate(stud, XYZ.BasisY, new ProfileSegment { FrameSlope = 1 }, new ProfileSegment { FrameSlope = 1 }));
        }

        [Theory]
        [InlineData(1, 0, true)]
        [InlineData(0, 1, true)]
        [InlineData(1, 1, false)]
        [InlineData(0, 0, false)]
        public void LeftRightManager_finds_a_single_segment_on_one_side_only(int left, int right, bool single)
        {
            // True exactly when one side is nonzero and the other is zero: (1,0) and (0,1) pass,
            // both or neither do not.
            Assert.Equal(single, new LeftRightManager(left, right).IsTopOrBottomSegmentSingleOne());
        }
    }
}
