/*
 * Tests the roof- and side-level commands: laying out lines over a whole roof or one picked side,
 * updating or converting layouts, deleting lines by region, side or roof, and building roof panels
 * from a layout. The hip roof model has a 20 by 12 ft plan, eave at z 10 and ridge at y 6, z 13
 * running from x 6 to 14, so expected positions read in feet. Run returns true when a command
 * reports an error, and an erroring run leaves the document as it was.
 */
using System.Linq;
using Autodesk.Revit.DB;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;
using Xunit;

namespace ObvaRen.Tests.RoofSplit
{
    public class RoofOperationsTests
    {
        private readonly HipRoofModel _model = new HipRoofModel();

        [Fact]
        public void SplitRoof_from_the_work_point_lays_out_every_side_every_panel_width_as_a_roof_layout()
        {
            _model.PickRoof();

            Assert.False(_model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options())));

            // At 4 ft spacing the 20 ft south and north sides take 4 lines each and the 12 ft ends
            // 2 each, 12 in all.
            Assert.Equal(12, _model.Lines(CreateForType.ONLY_ROOFS).Count);
            Assert.Equal(new[] { 4.0, 8, 12, 16 }, _model.SouthLineXs());
            // Every line shares one style, whose category name is the manager's designer line
            // style name.
            var style = _model.Lines().Select(l => l.LineStyle as GraphicsStyle).Distinct().Single();
            Assert.Equal(RoofSplitManager.DesignerLineStyleName, style.GraphicsStyleCategory.Name);
            // The line at x 4 rises from the eave at (4, 0, 10) and stops on the hip at (4, 4,
            // 12): the hip runs at 45° from the corner, and 4 ft of run at a 0.5 slope adds 2 ft.
            var hipEnd = _model.Lines().Single(l => l.GeometryCurve.GetEndPoint(0).IsAlmostEqualTo(new XYZ(4, 0, 10)));
            Assert.True(hipEnd.GeometryCurve.GetEndPoint(1).IsAlmostEqualTo(new XYZ(4, 4, 12)));
        }

        [Fact]
        public void SplitRoof_moves_the_lines_with_the_work_point_offset()
        {
            _model.Manager.RoofSettings.WorkPointOffset = 1 * HipRoofModel.FeetToMm;
            _model.PickRoof();

            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));

            // The 1 ft offset moves the south grid from 4, 8, 12, 16 to 1, 5, 9, 13, 17; starting
            // 1 ft in lets a fifth line fit before the 20 ft end.
            Assert.Equal(new[] { 1.0, 5, 9, 13, 17 }, _model.SouthLineXs());
        }

        [Fact]
        public void SplitRoof_by_segments_draws_a_line_through_each_inner_corner_of_every_side()
        {
            _model.PickRoof();

            _model.Run(m => m.SplitRoof(SplitType.BY_ROOF_SEGMENTS, HipRoofModel.Options()));

            // Six lines over the four sides, two of them on the south side at x 6 and 14, where
            // the ridge ends.
            Assert.Equal(6, _model.Lines().Count);
            Assert.Equal(new[] { 6.0, 14 }, _model.SouthLineXs());
        }

        [Fact]
        public void SplitRoof_across_the_slope_draws_contour_lines()
        {
            _model.Manager.RoofSettings.SplitAcrossSlope = true;
            _model.PickSouth();

            _model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));

            // Across the slope the south side gets a single line whose two ends have the same z,
            // so it runs level.
            var line = Assert.Single(_model.Lines());
            Assert.Equal(0, line.GeometryCurve.GetEndPoint(0).Z - line.GeometryCurve.GetEndPoint(1).Z, 6);
        }

        [Fact]
        public void Splitting_a_roof_or_side_that_already_has_a_layout_is_an_error_that_adds_nothing()
        {
            // The first split lays out the whole roof; the queued roof and south picks then feed
            // the two later splits, which both fail and leave the six segment lines.
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.BY_ROOF_SEGMENTS, HipRoofModel.Options()));
            _model.PickRoof();
            _model.PickSouth();

            Assert.True(_model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options())));
            Assert.True(_model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options())));
            Assert.Equal(6, _model.Lines().Count);
        }

        [Fact]
        public void SplitRoofByFace_lays_out_only_the_picked_side_as_a_side_layout()
        {
            _model.PickSouth();

            _model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));

            // Four side-layout lines on the south side and no roof-layout lines anywhere.
            Assert.Equal(4, _model.Lines(CreateForType.ONLY_SIDE_ROOFS).Count);
            Assert.Empty(_model.Lines(CreateForType.ONLY_ROOFS));
        }

        [Fact]
        public void UpdateSplitRoof_replaces_the_layout_with_one_from_the_current_settings()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            _model.PickRoof();

            // Update clears the work point layout and redraws by segments, giving the same 6 lines
            // and south positions as a fresh segment split, still of roof-layout kind.
            Assert.False(_model.Run(m => m.UpdateSplitRoof(SplitType.BY_ROOF_SEGMENTS, HipRoofModel.Options())));

            Assert.Equal(new[] { 6.0, 14 }, _model.SouthLineXs());
            Assert.Equal(6, _model.Lines(CreateForType.ONLY_ROOFS).Count);
        }

        [Theory]
        [InlineData(CreateForType.ONLY_SIDE_ROOFS)]
        [InlineData(CreateForType.ONLY_ROOFS)]
        public void UpdateSplitRoofByFace_replaces_the_sides_layout_with_lines_of_the_same_kind(CreateForType kind)
        {
            // Sets up either a whole-roof or a south-only layout, then updates the south side; the
            // redrawn lines must keep the kind of the layout they replace.
            if (kind == CreateForType.ONLY_ROOFS)
            {
                _model.PickRoof();
                _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            }
            else
            {
                _model.PickSouth();
                _model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            }

            _model.PickSouth();

            Assert.False(_model.Run(m => m.UpdateSplitRoofByFace(SplitType.BY_ROOF_SEGMENTS, HipRoofModel.Options())));

            Assert.Equal(new[] { 6.0, 14 }, _model.SouthLineXs());
            Assert.All(_model.Lines(), l => Assert.Equal(kind, SplitData.Read(l).Kind));
        }

        [Fact]
        public void Updating_a_roof_or_side_without_a_layout_is_an_error()
        {
            _model.PickRoof();
            _model.PickSouth();

            // Neither the roof nor a side has lines yet, so both updates fail and nothing is
            // drawn.
            Assert.True(_model.Run(m => m.UpdateSplitRoof(SplitType.BY_ROOF_SEGMENTS, HipRoofModel.Options())));
            Assert.True(_model.Run(m => m.UpdateSplitRoofByFace(SplitType.BY_ROOF_SEGMENTS, HipRoofModel.Options())));
            Assert.Empty(_model.Lines());
        }

        [Fact]
        public void ModifyRoofSidePanelsLayout_turns_the_picked_sides_lines_into_a_side_layout()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            _model.PickSouth();

            Assert.False(_model.Run(m => m.ModifyRoofSidePanelsLayout()));

            // The south side's 4 lines change kind while the other sides' 8 stay roof-layout
            // lines; converting the same side again is an error.
            Assert.Equal(4, _model.Lines(CreateForType.ONLY_SIDE_ROOFS).Count);
            Assert.Equal(8, _model.Lines(CreateForType.ONLY_ROOFS).Count);
            _model.PickSouth();
            Assert.True(_model.Run(m => m.ModifyRoofSidePanelsLayout()));
        }

        [Fact]
        public void DeleteLayoutFromRegion_deletes_the_lines_between_the_two_points()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            // Points at x 13 and 5, given right to left, delete the lines at 8 and 12 between
            // them; 4 and 16 lie outside and stay.
            _model.PickSouth(13, 1);
            _model.PickSouth(5, 2);

            Assert.False(_model.Run(m => m.DeleteLayoutFromRegion()));

            Assert.Equal(new[] { 4.0, 16 }, _model.SouthLineXs());
        }

        [Fact]
        public void DeleteLayoutFromSide_and_FromRoof_delete_that_sides_or_roofs_lines()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            _model.PickSouth();

            // Deleting the south layout leaves the other 8 lines; deleting the roof's then removes
            // every line, and a further roof delete with no lines is an error.
            Assert.False(_model.Run(m => m.DeleteLayoutFromSide()));
            Assert.Empty(_model.SouthLineXs());
            Assert.Equal(8, _model.Lines().Count);

            _model.PickRoof();
            Assert.False(_model.Run(m => m.DeleteLayoutFromRoof()));
            Assert.Empty(_model.Lines());

            _model.PickRoof();
            Assert.True(_model.Run(m => m.DeleteLayoutFromRoof()));
        }

        [Fact]
        public void CreateRoofFromPanel_makes_one_roof_panel_on_the_picked_panel_with_the_sides_slope()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            // The point (10, 1) lies in the 8–12 panel. The new roof's slope-defining edge is the
            // eave at y 0 with slope 0.5 (3 ft rise over 6 ft run), and its stored data points
            // back to the source roof.
            _model.PickSouth(10, 1);

            Assert.False(_model.Run(m => m.CreateRoofFromPanel()));

            var panel = Assert.Single(_model.Panels(CreateForType.ONLY_ROOFS));
            Assert.Equal(new[] { 8.0, 12 }, HipRoofModel.XRange(panel));
            var eave = panel.GetProfiles().get_Item(0).Single(c => panel.get_DefinesSlope(c));
            Assert.Equal(0, eave.GeometryCurve.GetEndPoint(0).Y, 6);
            Assert.Equal(0.5, panel.get_SlopeAngle(eave), 6);
            Assert.Equal(_model.Roof.Id, SplitData.Read(panel).RoofId);
        }

        [Fact]
        public void CreateRoofFromPanel_on_a_side_without_layout_is_an_error()
        {
            _model.PickSouth();

            // The south side has no layout, so no panel can be found and no roof is created.
            Assert.True(_model.Run(m => m.CreateRoofFromPanel()));
            Assert.Empty(_model.Panels(CreateForType.ONLY_ROOFS));
        }

        [Fact]
        public void CreateRoofPanelsForSide_makes_one_side_panel_per_panel_and_replaces_earlier_ones()
        {
            _model.PickSouth();
            _model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));

            // Run twice, the side still has five panels, 0–4 up to 16–20, so the second run
            // replaces the first run's panels rather than adding to them.
            Assert.False(_model.Run(m => m.CreateRoofPanelsForSide()));
            Assert.False(_model.Run(m => m.CreateRoofPanelsForSide()));

            var panels = _model.Panels(CreateForType.ONLY_SIDE_ROOFS).Select(HipRoofModel.XRange).OrderBy(r => r[0]).ToList();
            Assert.Equal(new[] { 0.0, 4, 8, 12, 16 }, panels.Select(r => r[0]));
            Assert.Equal(new[] { 4.0, 8, 12, 16, 20 }, panels.Select(r => r[1]));
        }

        [Fact]
        public void CreateAllPanels_makes_roof_panels_for_every_roof_layout_only()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));

            // The roof holds a roof layout, not a side layout, so the side command reports an
            // error; CreateAllPanels then builds 5 + 5 + 3 + 3 = 16 panels, all of roof kind.
            Assert.True(_model.Run(m => m.CreateRoofPanelsForSide()));
            Assert.False(_model.Run(m => m.CreateAllPanels()));

            Assert.Equal(16, _model.Panels(CreateForType.ONLY_ROOFS).Count);
            Assert.Empty(_model.Panels(CreateForType.ONLY_SIDE_ROOFS));
        }

        [Fact]
        public void DeleteRoof_deletes_only_the_panels_of_its_kind()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            _model.PickSouth();
            _model.Run(m => m.ModifyRoofSidePanelsLayout());
            _model.Run(m => m.CreateAllPanels());
            _model.Run(m => m.CreateRoofPanelsForSide());

            // DeleteRoof returns nothing, so the lambda returns false to report no error.
            _model.Run(m =>
            {
                m.DeleteRoof(CreateForType.ONLY_SIDE_ROOFS);
                return false;
            });

            Assert.Empty(_model.Panels(CreateForType.ONLY_SIDE_ROOFS));
            // After the south side is converted, CreateAllPanels covers only the three roof-layout
            // sides, 5 on the north and 3 on each end, 11 panels, and these survive the delete of
            // side panels.
            Assert.Equal(11, _model.Panels(CreateForType.ONLY_ROOFS).Count);
        }

        [Fact]
        public void Esc_changes_nothing_and_is_no_error()
        {
            // No picks are queued, so each command meets a cancelled pick and must return false.
            var before = _model.Doc.Elements.Count();

            Assert.False(_model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options())));
            Assert.False(_model.Run(m => m.DeleteLayoutFromRegion()));
            Assert.False(_model.Run(m => m.CreateRoofFromPanel()));

            // The document grows by one element only and then holds a single GraphicsStyle.
            Assert.Equal(before + 1, _model.Doc.Elements.Count());
            Assert.Single(_model.Doc.Elements.OfType<GraphicsStyle>());
        }

        [Fact]
        public void A_task_that_reports_an_error_is_rolled_back()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.BY_ROOF_SEGMENTS, HipRoofModel.Options()));
            _model.PickSouth(10, 1);
            _model.PickRoof();

            // The | operator does not short-circuit, so both commands run before the trailing true
            // makes the task report an error; the rollback undoes both, leaving the 6 segment
            // lines and no panels.
            Assert.True(_model.Run(m => m.CreateRoofFromPanel() | m.DeleteLayoutFromRoof() | true));

            Assert.Equal(6, _model.Lines().Count);
            Assert.Empty(_model.Panels(CreateForType.ONLY_ROOFS));
        }
    }
}
