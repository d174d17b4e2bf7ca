namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
    using ObvaRen.Utilities;

    /// <summary>
    /// A class representing settings related to part connections.
    /// </summary>
    public class PartConnectionSettings : UiGroupCaption
    {
        /// <summary>
        /// Backing field for the SplitAtStudPossition property.
        /// </summary>
        private int _splitAtStudPossition = 0;

        /// <summary>
        /// Constructor for the PartConnectionSettings class.
        /// </summary>
        public PartConnectionSettings()
        {
        }

        /// <summary>
        /// Gets or sets the part extension.
        /// </summary>
        public double PartExtension { get; set; }

        /// <summary>
        /// Gets or sets the split at stud position.
        /// </summary>
        public int SplitAtStudPossition
        {
            // Reading returns the stored stud number unchanged; zero means no split position is
            // set by stud number.
            get
            {
                return _splitAtStudPossition;
            }

            // Any non-zero value takes priority over SplitWithOffsetFromEnd, so the enabled state
            // of the offset input is refreshed here.
            set
            {
                _splitAtStudPossition = value;
                // Only the dependent flag is raised here; bindings that need SplitAtStudPossition
                // itself get no change notice from this setter.
                OnPropertyChanged(nameof(IsSplitWithOffsetFromEndEnabled));
            }
        }

        /// <summary>
        /// Gets or sets the gap.
        /// </summary>
        public double Gap { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether build in place.
        /// </summary>
        public bool BuildInPlace { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to connect to the linked wall.
        /// </summary>
        public bool ConnectToLinkedWall { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the part is excluded.
        /// </summary>
        public bool Excluded { get; set; }

        /// <summary>
        /// Gets or sets the split with offset from end.
        /// </summary>
        public double SplitWithOffsetFromEnd { get; set; }


        /// <summary>
        /// This is bound to the offset-from-end input and is false whenever a stud number is set,
        /// for example SplitAtStudPossition = 3.
        /// </summary>
        public bool IsSplitWithOffsetFromEndEnabled
        {
            get
            {
                return !HasPreDefinedSplitPositionByStudNumber();
            }
        }

        /// <summary>
        /// Determines whether a pre-defined split position by stud number or offset is present.
        /// </summary>
        /// <returns>True if a pre-defined split position by stud number or offset is present, otherwise false.</returns>
        public bool HasPreDefinedSplitPositionByStudNumberOrOffset()
        {
           // This is true when either kind of split position is set, and the stud number is
           // checked first.
           return HasPreDefinedSplitPositionByStudNumber() || HasPreDefinedSplitPositionWithOffsetFromEnd();
        }

        /// <summary>
        /// Determines whether a pre-defined split position based on stud number is present.
        /// </summary>
        /// <returns>True if a pre-defined split position based on stud number is present, otherwise false.</returns>
        public bool HasPreDefinedSplitPositionByStudNumber()
        {
            // Negative stud numbers also count as set, because the test is only that the value is
            // not zero.
            return SplitAtStudPossition != 0;
        }

        /// <summary>
        /// Determines whether the split offset from the end is more than zero and the split position is not predefined by stud number.
        /// </summary>
        /// <returns>True if the split offset from the end is more than zero and the split position is not predefined by stud number, otherwise false.</returns>
        public bool HasPreDefinedSplitPositionWithOffsetFromEnd()
        {
            // The offset counts only when it is strictly above zero under the DoubleUtilities
            // tolerance and no stud number is set, so the two checks never both return true.
            return !HasPreDefinedSplitPositionByStudNumber() && DoubleUtilities.IsMoreAndNotEqual(SplitWithOffsetFromEnd, 0);
        }
    }
}
