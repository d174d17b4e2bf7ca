/*
 * Holds flags and WPF visibility values that describe which parts of a marking configuration UI
 * are present. MarkingConfigUISettings carries on/off switches for tabs and nodes, plus a map from
 * each MarkingUiCategory to a MarkingTabUISettings with one Visibility per control. Both types are
 * plain data with no logic.
 */
using System.Collections.Generic;
using System.Windows;


namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
    /// <summary>
    /// Flags without an initializer start false. A new instance therefore enables the common
    /// settings tab and the details, filters, plates, studs, CLT panel and module nodes, and leaves
    /// the frame naming node and the part filter, material and member type tabs off.
    /// </summary>
    public class MarkingConfigUISettings
    {
        public bool AddFrameNamingNode { get; set; }

        public bool AddPartFiltersTab { get; set; }

        public bool AddMaterialTab { get; set; }

        public bool AddMemberTypeNameTab { get; set; }

        public bool AddMemberTypeIdNameTab { get; set; }

        public bool AddCommonSettingsTab { get; set; } = true;

        public bool AddDetailsNode { get; set; } = true;

        public bool AddFiltersNode { get; set; } = true;

        public bool AddPlatesMarkingNode { get; set; } = true;

        public bool AddStudsMarkingNode { get; set; } = true;

        public bool AddCltPanelsMarkingNode { get; set; } = true;

        public bool AddModuleMarkingNode { get; set; } = true;

        /// <summary>
        /// This is a public field, not a property, and it starts empty. A category has no tab
        /// settings until an entry is added, and indexing a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<MarkingUiCategory, MarkingTabUISettings> TabsUiSettings = new Dictionary<
            MarkingUiCategory,
            MarkingTabUISettings
        >();
    }

    /// <summary>
    /// Properties with no initializer take the default Visibility, which is Visible, so each of
    /// those controls is shown unless set otherwise.
    /// </summary>
    public class MarkingTabUISettings
    {
        public Visibility EnablePrintElementPositionMarkingVisible { get; set; }

        public Visibility PrintElementPositionMarkingVisible { get; set; }

        public Visibility MarkingTextSettingsVisible { get; set; }

        public Visibility MarkingTextSizeVisible { get; set; }

        public Visibility MarkingTextPositionVisible { get; set; }

        public Visibility PositionElementMarkingTextSettingsVisible { get; set; }

        public Visibility PositionElementMarkingTextSizeVisible { get; set; }

        /// <summary>
        /// Unlike most properties here, this one starts Collapsed, as does the overlapping mark
        /// option below.
        /// </summary>
        public Visibility PrintDetailPositionLinesVisible { get; set; } = Visibility.Collapsed;

        public Visibility MoveOverlappingPositionMarksVisible { get; set; } = Visibility.Collapsed;

        public Visibility PrintElementPositionSideLayoutMarkingVisible { get; set; }

        /// <summary>
        /// Both side layout projection options start hidden, while the print option above them is
        /// Visible by default.
        /// </summary>
        public Visibility ProjectLeftElementPositionSideLayoutMarkingVisible { get; set; } =
            Visibility.Collapsed;

        public Visibility ProjectRightElementPositionSideLayoutMarkingVisible { get; set; } =
            Visibility.Collapsed;

        public Visibility PrintElementPositionGroupVisible { get; set; }

        public Visibility PrintElementPositionVisible { get; set; }

        public Visibility IncludeRotatedPrintElementPositionVisible { get; set; }

        public Visibility IncludeWithCutEndsPrintElementPositionVisible { get; set; }

        public Visibility MarkingTextYesNoBtlVisible { get; set; }

        public Visibility MarkingTextVerticalBtlVisible { get; set; }

        public Visibility MarkingTextHorizontalBtlVisible { get; set; }

        public Visibility ElementMarkingHeightOfTextVisible { get; set; }

        public Visibility PositionElementMarkingHeightOfTextVisible { get; set; }
        /// <summary>
        /// The annotation tab is hidden by default.
        /// </summary>
        public Visibility ElementAnnotationTabVisible { get; set; } = Visibility.Collapsed;
        public Visibility ElementMarkingTextCrossMeasOffsetVisible { get; set; }
    }
}
