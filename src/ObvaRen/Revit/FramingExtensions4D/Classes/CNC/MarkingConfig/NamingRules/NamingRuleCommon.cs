/*
 * Holds marking and position-printing options for a naming rule as settable properties with
 * defaults, and has no logic of its own. Several options pair a flag that turns a behaviour on
 * with a LayoutMarkingSideEnum that picks its side. Every such side defaults to Outer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules
{
    /// <summary>
    /// Existing uses still compile, with a warning that points new marking rules to
    /// NamingRuleByParameterCommon.
    /// </summary>
    [Obsolete("For new items with marking rules use NamingRuleByParameterCommon")]
    public class NamingRuleCommon : NamingRule, INotifyPropertyChanged
    {
        public bool MarkMembers { get; set; } = true;
        /// <summary>
        /// Defaults to true, while MarkPositionMembers defaults to false. Nothing in this class
        /// links the two values.
        /// </summary>
        bool _enableMarkPositionMembers = true;
        public bool MarkPositionMembers { get; set; }
        public bool EnableMarkPositionMembers { get { return _enableMarkPositionMembers; } set { _enableMarkPositionMembers = value; } }
        public bool PrintMembersPositions { get; set; } = true;

        /// <summary>
        /// The side used for this projection is held separately in MembersPositionsProjectedToSide.
        /// </summary>
        public bool PrintMembersPositionsProjectedToSide { get; set; }
        public bool PrintDetailPositionLines { get; set; }
        public bool IncludeRotatedPrintElementPositions { get; set; } = true;
        public bool IncludeWithCutEndsPrintElementPositions { get; set; } = true;
        LayoutMarkingSideEnum _membersPositionsProjectedToSide = LayoutMarkingSideEnum.Outer;
        public LayoutMarkingSideEnum MembersPositionsProjectedToSide { get { return _membersPositionsProjectedToSide; } set { _membersPositionsProjectedToSide = value; } }
        /// <summary>
        /// The left and right flags each have their own side property below, so the two sides can
        /// project to different faces.
        /// </summary>
        public bool ProjectMembersLeftSidePositionsToSide { get; set; }
        public bool ProjectMembersRightSidePositionsToSide { get; set; }
        LayoutMarkingSideEnum _membersLeftPositionsProjectedToSide = LayoutMarkingSideEnum.Outer;
        public LayoutMarkingSideEnum MembersLeftPositionsProjectedToSide { get { return _membersLeftPositionsProjectedToSide; } set { _membersLeftPositionsProjectedToSide = value; } }
        LayoutMarkingSideEnum _membersRightPositionsProjectedToSide = LayoutMarkingSideEnum.Outer;
        public LayoutMarkingSideEnum MembersRightPositionsProjectedToSide { get { return _membersRightPositionsProjectedToSide; } set { _membersRightPositionsProjectedToSide = value; } }
        LayoutMarkingSideEnum _markingSide = LayoutMarkingSideEnum.Outer;
        public LayoutMarkingSideEnum MarkingSide { get { return _markingSide; } set { _markingSide = value; } }
        LayoutMarkingSideEnum _markPositionSide = LayoutMarkingSideEnum.Outer;
        public LayoutMarkingSideEnum MarkPositionSide { get { return _markPositionSide; } set { _markPositionSide = value; } }
        public bool PrintSidePositionArrows { get; set; }
        public bool MoveOverlappingPositionMarks { get; set; }
        /// <summary>
        /// Starts with two entries, Outer then Inner. The setter swaps in the given list reference
        /// without checking it, so it may be set to null.
        /// </summary>
        List<LayoutMarkingSideEnum> _projectionSides = new List<LayoutMarkingSideEnum>() { LayoutMarkingSideEnum.Outer, LayoutMarkingSideEnum.Inner };
        /// <summary>
        /// Left out of XML, so after XmlSerializer loads a rule this list keeps its two-entry
        /// default.
        /// </summary>
        [XmlIgnore]
        public List<LayoutMarkingSideEnum> ProjectionSides { 
          get { return _projectionSides; }
          set { _projectionSides = value; }
        }
    }
}
