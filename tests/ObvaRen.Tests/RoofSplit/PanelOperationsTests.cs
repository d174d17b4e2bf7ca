/*
 * Tests the panel-level commands on a hip roof model: splitting one panel of a laid-out side by a
 * rule, by two picked points or from an offset, joining panels by deleting a line, and aligning
 * lines between sides. Each test queues picks and settings on its own HipRoofModel, lays out a
 * side or the whole roof, then runs one command through Run, whose true result means the command
 * reported an error. Results are read back as the eave x positions of the south side's lines, so
 * most cases are checked against worked numbers in feet.
 */
using System.Linq;
using ObvaRen.RoofSplit.SplitManager;
using ObvaRen.SplitExtentions.Enums;
using Xunit;

namespace ObvaRen.Tests.RoofSplit
{
    public class PanelOperationsTests
    {
        /// <summary>
        /// A fresh model per test instance, so picks, settings and lines never carry from one test
        /// to the next.
        /// </summary>
        private readonly HipRoofModel _model = new HipRoofModel();

        /// <summary>Lays out the south side with one line at x 10, so its east panel is 10 ft wide.</summary>
        private void SouthWithTenFootPanel()
        {
            // The south side spans x 0 to 20 at its eave, so a 10 ft width gives one line at x 10
            // and the panels 0–10 and 10–20.
            _model.Manager.RoofSettings.PanelWidth = 10 * HipRoofModel.FeetToMm;
            _model.PickSouth();
            _model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
        }

        /// <summary>
        /// The picked point (15, 1) lies in the 10–20 panel. MIDDLE halves it at 15;
        /// MAXIMAL_SPACING with a 4 ft limit needs three parts of 3.333 ft; EVEN_DIVIDER_MIDDLE
        /// takes four parts of 2.5 ft so a line lands on the middle. The array rules step 3 ft:
        /// centred on 15 with no line there (10.5 to 19.5), out from a middle line (12, 15, 18), or
        /// in from each end (13 and 17) with 15 splitting the 4 ft centre. The line at 10 stays in
        /// every case.
        /// </summary>
        [Theory]
        [InlineData(SplitBy.MIDDLE, new[] { 10, 15.0 })]
        [InlineData(SplitBy.MAXIMAL_SPACING, new[] { 10, 13.333333, 16.666667 })]
        [InlineData(SplitBy.EVEN_DIVIDER_MIDDLE, new[] { 10, 12.5, 15, 17.5 })]
        [InlineData(SplitBy.ARRAY_FROM_MIDDLE, new[] { 10, 10.5, 13.5, 16.5, 19.5 })]
        [InlineData(SplitBy.MIDDLE_AND_ARRAY, new[] { 10.0, 12, 15, 18 })]
        [InlineData(SplitBy.SPLIT_FROM_BOTH_ENDS, new[] { 10.0, 13, 15, 17 })]
        public void SplitPanelToPanels_splits_the_picked_panel_by_its_rule(SplitBy splitBy, double[] lineXs)
        {
            SouthWithTenFootPanel();
            _model.Manager.PanelSettings.MaximalSpacing = 4 * HipRoofModel.FeetToMm;
            _model.PickSouth(15, 1);

            Assert.False(_model.Run(m => m.SplitPanelToPanels(splitBy, HipRoofModel.Options())));

            Assert.Equal(lineXs, _model.SouthLineXs());
            // Lines added by a panel split take the side-layout kind, the same as the side split
            // they refine.
            Assert.All(_model.Lines(), l => Assert.Equal(CreateForType.ONLY_SIDE_ROOFS, SplitData.Read(l).Kind));
        }

        /// <summary>
        /// Steps of 3 ft in from both ends leave a centre remainder. In the 10 ft panel (10–20),
        /// lines at 13 and 17 leave 4 ft, kept whole only when both flags are true and otherwise
        /// split at 15. With an 8 ft width and a 6 ft work point the side's lines fall at 6 and 14,
        /// so the pick at 12 lands in 6–14; lines at 9 and 11 leave 2 ft, kept when the centre is
        /// allowed and split at 10 when it is not.
        /// </summary>
        [Theory]
        [InlineData(true, true, 10, 0, new[] { 10.0, 13, 17 })]
        [InlineData(true, false, 10, 0, new[] { 10.0, 13, 15, 17 })]
        [InlineData(false, true, 10, 0, new[] { 10.0, 13, 15, 17 })]
        [InlineData(true, true, 8, 6, new[] { 6.0, 9, 11, 14 })]
        [InlineData(false, true, 8, 6, new[] { 6.0, 9, 10, 11, 14 })]
        public void Splitting_from_both_ends_leaves_the_centre_remainder_as_the_options_allow(bool allowCenter, bool allowBigger, double panelWidth, double workPoint, double[] lineXs)
        {
            _model.Manager.RoofSettings.PanelWidth = panelWidth * HipRoofModel.FeetToMm;
            _model.Manager.RoofSettings.WorkPointOffset = workPoint * HipRoofModel.FeetToMm;
            _model.PickSouth();
            _model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            _model.PickSouth(12, 1);

            _model.Run(m => m.SplitPanelToPanels(SplitBy.SPLIT_FROM_BOTH_ENDS, HipRoofModel.Options(allowCenter, allowBigger)));

            Assert.Equal(lineXs, _model.SouthLineXs());
        }

        [Fact]
        public void SplitPanelBySelected_puts_lines_every_array_spacing_from_the_first_point_toward_the_second()
        {
            SouthWithTenFootPanel();
            // First point x 19, second x 11: lines go every 3 ft from 19 toward 11, giving 16 and
            // 13; the next step, 10, is already the panel's edge line.
            _model.PickSouth(19, 0.5);
            _model.PickSouth(11, 1);

            Assert.False(_model.Run(m => m.SplitPanelBySelected(HipRoofModel.Options())));

            Assert.Equal(new[] { 10.0, 13, 16 }, _model.SouthLineXs());
        }

        [Fact]
        public void SplitPanelByFirstToSecondWithOffset_starts_at_the_offset_from_the_first_point()
        {
            SouthWithTenFootPanel();
            _model.Manager.PanelSettings.Offset = 1 * HipRoofModel.FeetToMm;
            // The first point is x 11 and the offset 1 ft, so lines start at 12 and step 3 ft to
            // 15 and 18; 21 would be past the panel's end at 20.
            _model.PickSouth(11, 1);
            _model.PickSouth(19, 0.5);

            Assert.False(_model.Run(m => m.SplitPanelByFirstToSecondWithOffset(false, HipRoofModel.Options())));

            Assert.Equal(new[] { 10.0, 12, 15, 18 }, _model.SouthLineXs());
        }

        [Fact]
        public void Splitting_a_panel_of_a_side_without_layout_or_across_sides_is_an_error()
        {
            // Only a south pick is queued before the first run, so the side has no layout when the
            // panel split is asked for; the roof pick at (11, 11, 10.5) lies on the north side, 1
            // ft in from its eave at y 12.
            _model.PickSouth();
            _model.PickSouth(11, 1);
            _model.UiDoc.Selection.QueuePick(_model.Roof.Id, HipRoofModel.P(11, 11, 10.5));

            Assert.True(_model.Run(m => m.SplitPanelToPanels(SplitBy.MIDDLE, HipRoofModel.Options())));
            SouthWithTenFootPanel();
            Assert.True(_model.Run(m => m.SplitPanelBySelected(HipRoofModel.Options())));
            // Both runs report errors and add nothing, so the only south line is the one at 10
            // from the layout made between them.
            Assert.Equal(new[] { 10.0 }, _model.SouthLineXs());
        }

        [Fact]
        public void JoinPanels_deletes_exactly_the_picked_line_and_Esc_is_no_error()
        {
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            // The roof layout's south line at x 8, found by its eave end at z 10.
            var line = _model.Lines().Single(l => l.GeometryCurve.GetEndPoint(0).IsAlmostEqualTo(HipRoofModel.P(8, 0, 10)));
            _model.PickLine(line);

            // The second call has no pick left for it; it must return false and delete nothing
            // more.
            Assert.False(_model.Run(m => m.JoinPanels()));
            Assert.False(_model.Run(m => m.JoinPanels()));

            // Removing x 8 merges the 4–8 and 8–12 panels; the other eleven of the twelve roof
            // lines remain.
            Assert.Equal(new[] { 4.0, 12, 16 }, _model.SouthLineXs());
            Assert.Equal(11, _model.Lines().Count);
        }

        /// <summary>South lines at x 1, 5, 9, 13, 17; north lines at x 19, 15, 11, 7, 3.</summary>
        private void RoofWithOffsetLayout()
        {
            _model.Manager.RoofSettings.WorkPointOffset = 1 * HipRoofModel.FeetToMm;
            _model.PickRoof();
            _model.Run(m => m.SplitRoof(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
        }

        /// <summary>
        /// Finds a line by its eave end at height 10, or null when no line starts there, which the
        /// one-by-one test relies on.
        /// </summary>
        private Autodesk.Revit.DB.ModelCurve LineAt(double x, double y) =>
            _model.Lines().SingleOrDefault(l => l.GeometryCurve.GetEndPoint(0).IsAlmostEqualTo(HipRoofModel.P(x, y, 10)));

        [Fact]
        public void AllignSplits_by_one_moves_the_second_line_onto_the_place_of_the_first()
        {
            RoofWithOffsetLayout();
            // The south line at 13 is the reference and the north line at 15 is moved; it keeps
            // its run from the eave (y 12, z 10) to the ridge (y 6, z 13), now at x 13.
            _model.PickLine(LineAt(13, 0));
            var target = LineAt(15, 12);
            _model.PickLine(target);

            Assert.False(_model.Run(m => m.AllignSplits(AllignType.SPLIT_BY_ONE, HipRoofModel.Options())));

            Assert.True(target.GeometryCurve.GetEndPoint(0).IsAlmostEqualTo(HipRoofModel.P(13, 12, 10)));
            Assert.True(target.GeometryCurve.GetEndPoint(1).IsAlmostEqualTo(HipRoofModel.P(13, 6, 13)));
        }

        [Fact]
        public void AllignSplits_by_one_within_one_side_is_an_error()
        {
            RoofWithOffsetLayout();
            _model.PickLine(LineAt(13, 0));
            // Both lines are on the south side, so the command reports an error and the layout
            // stays 1, 5, 9, 13, 17.
            _model.PickLine(LineAt(9, 0));

            Assert.True(_model.Run(m => m.AllignSplits(AllignType.SPLIT_BY_ONE, HipRoofModel.Options())));
            Assert.Equal(new[] { 1.0, 5, 9, 13, 17 }, _model.SouthLineXs());
        }

        [Fact]
        public void AllignSplits_one_by_one_aligns_pairs_until_Esc()
        {
            RoofWithOffsetLayout();
            // Picks come in reference-then-target pairs: 13 moves north 15, then 5 moves north 3;
            // the run ends when no pair is left.
            _model.PickLine(LineAt(13, 0));
            _model.PickLine(LineAt(15, 12));
            _model.PickLine(LineAt(5, 0));
            _model.PickLine(LineAt(3, 12));

            Assert.False(_model.Run(m => m.AllignSplits(AllignType.ONE_BY_ONE, HipRoofModel.Options())));

            Assert.NotNull(LineAt(13, 12));
            Assert.NotNull(LineAt(5, 12));
        }

        [Fact]
        public void AllignSplits_by_two_gives_the_side_the_reference_lines_between_the_two()
        {
            RoofWithOffsetLayout();
            _model.PickLine(LineAt(5, 0));
            _model.PickLine(LineAt(13, 0));
            _model.PickSouth(10, 11.5);
            _model.UiDoc.Selection.QueuePick(_model.Roof.Id, HipRoofModel.P(10, 11.5, 10.25));

            Assert.False(_model.Run(m => m.AllignSplits(AllignType.BY_TWO, HipRoofModel.Options())));

            // Side keys ending in :1:SURFACE are the north lines in this model (:0:SURFACE the
            // south ones); x is the eave end rounded to 6 places.
            var northXs = _model.Lines().Where(l => SplitData.Read(l).Side.EndsWith(":1:SURFACE"))
                .Select(l => System.Math.Round(l.GeometryCurve.GetEndPoint(0).X, 6)).OrderBy(x => x);
            Assert.Equal(new[] { 3.0, 5, 9, 13, 15, 19 }, northXs);
        }

        [Fact]
        public void AllignSplits_lines_up_contour_lines_at_the_same_height()
        {
            // South gets one contour line from a 5 ft width and north one from 4 ft; each side
            // holds a single line, which the Single calls below need.
            _model.Manager.RoofSettings.SplitAcrossSlope = true;
            _model.Manager.RoofSettings.PanelWidth = 5 * HipRoofModel.FeetToMm;
            _model.PickSouth();
            _model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            _model.Manager.RoofSettings.PanelWidth = 4 * HipRoofModel.FeetToMm;
            _model.UiDoc.Selection.QueuePick(_model.Roof.Id, HipRoofModel.P(10, 11.5, 10.25));
            _model.Run(m => m.SplitRoofByFace(SplitType.WORK_POINT_SPLIT, HipRoofModel.Options()));
            var reference = _model.Lines().Single(l => SplitData.Read(l).Side.EndsWith(":0:SURFACE"));
            var target = _model.Lines().Single(l => SplitData.Read(l).Side.EndsWith(":1:SURFACE"));
            _model.PickLine(reference);
            _model.PickLine(target);

            _model.Run(m => m.AllignSplits(AllignType.SPLIT_BY_ONE, HipRoofModel.Options()));

            // Contour lines are aligned by height: the moved line's start z matches the
            // reference's to 6 places.
            Assert.Equal(reference.GeometryCurve.GetEndPoint(0).Z, target.GeometryCurve.GetEndPoint(0).Z, 6);
        }
    }
}
