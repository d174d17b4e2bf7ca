/*
 * Checks how part connection settings choose a predefined split position, by stud number or by end
 * offset. Also checks how sheet dimensions accept a piece in either orientation and flip.
 */
using System.Collections.Generic;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;
using Xunit;

namespace ObvaRen.Tests.PartConfiguration
{
    public class ConnectionAndSheetSettingsTests
    {
        [Fact]
        public void A_stud_number_fixes_the_split_position_and_disables_the_end_offset()
        {
            // The offset is set before the handler is attached, so its own notifications are not
            // recorded.
            var settings = new PartConnectionSettings { SplitWithOffsetFromEnd = 100 };
            var changed = new List<string>();
            settings.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Assert.True(settings.HasPreDefinedSplitPositionWithOffsetFromEnd());

            settings.SplitAtStudPossition = 3;

            // Setting the stud number raises just this one notification.
            Assert.Equal(new[] { nameof(PartConnectionSettings.IsSplitWithOffsetFromEndEnabled) }, changed);
            Assert.False(settings.IsSplitWithOffsetFromEndEnabled);
            Assert.True(settings.HasPreDefinedSplitPositionByStudNumber());
            // Once a stud number is set, the offset of 100 no longer counts as a predefined
            // position.
            Assert.False(settings.HasPreDefinedSplitPositionWithOffsetFromEnd());
            Assert.True(settings.HasPreDefinedSplitPositionByStudNumberOrOffset());
        }

        [Fact]
        public void An_end_offset_within_the_tolerance_of_zero_fixes_no_split_position()
        {
            // An offset of 1e-12 falls within the tolerance of zero, so it counts as unset.
            var settings = new PartConnectionSettings { SplitWithOffsetFromEnd = 1e-12 };

            Assert.False(settings.HasPreDefinedSplitPositionByStudNumberOrOffset());
            Assert.True(settings.IsSplitWithOffsetFromEndEnabled);
        }

        [Fact]
        public void A_sheet_takes_a_piece_either_way_round_and_a_flip_swaps_its_width_and_length()
        {
            var sheet = new SheetDimensions { Width = 1200, Length = 2400 };

            Assert.True(sheet.AllowsDimensions(2400, 1200));
            // Lengths that differ by 1e-12 still fit the sheet.
            Assert.True(sheet.AllowsDimensions(1200, 2400 + 1e-12));
            // 2500 exceeds both sides of the 1200 by 2400 sheet in either orientation.
            Assert.False(sheet.AllowsDimensions(2500, 1200));

            // Two flips restore the original width and length.
            sheet.Flip(true);
            sheet.Flip(true);

            Assert.Equal(2400, sheet.Width);
            Assert.Equal(1200, sheet.Length);
        }
    }
}
