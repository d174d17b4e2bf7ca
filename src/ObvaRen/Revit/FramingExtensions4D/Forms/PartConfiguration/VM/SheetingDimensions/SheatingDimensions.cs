namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions
{
    using System.Xml.Serialization;

    /// <summary>
    /// Represents the dimensions of a vertical or horizontal sheating.
    /// </summary>
    public class SheatingDimensions
    {
        /// <summary>
        /// Backing field for the Vertical property.
        /// </summary>
        private SheetDimensions vertical = new SheetDimensions();

        /// <summary>
        /// Backing field for the Horizontal property.
        /// </summary>
        private SheetDimensions horizontal = new SheetDimensions();

        /// <summary>
        /// Constructor method for the SheatingDimensions class.
        /// </summary>
        public SheatingDimensions()
        {
        }

        /// <summary>
        /// Gets or sets the vertical sheat dimensions.
        /// </summary>
        public SheetDimensions Vertical { get => vertical; set => vertical = value; }

        /// <summary>
        /// Gets or sets the horizontal sheat dimensions.
        /// </summary>
        public SheetDimensions Horizontal { get => horizontal; set => horizontal = value; }

        /// <summary>
        /// Initializes the display attributes for the sheat dimensions.
        /// </summary>
        /// <param name="isPart">If the sheat dimensions are for a part or sheating.</param>
        public void InitDisplayAttributes(bool isPart)
        {
            // The sheathing caption is set first and is replaced by the shorter part caption when
            // isPart is true.
            Horizontal.DisplayName = Ac.Mui.Localization.GetString("globalCaptionHorizontalSheating");
            if (isPart)
            {
                Horizontal.DisplayName = Ac.Mui.Localization.GetString("globalCaptionHorizontal");
            }

            // "2" and "1" are the primary preview keys. An empty secondary key makes the tab fall
            // back to the default "_3D" picture.
            Horizontal.DisplayImage = "2";
            Horizontal.DisplayImageSecondary = "";
            Vertical.DisplayName = Ac.Mui.Localization.GetString("globalCaptionVerticalSheating");
            if (isPart)
            {
                Vertical.DisplayName = Ac.Mui.Localization.GetString("globalCaptionVertical");
            }

            Vertical.DisplayImage = "1";
            Vertical.DisplayImageSecondary = "";
        }
    }


    /// <summary>
    /// Contains properties and methods related to sheet dimensions.
    /// </summary>
    public class SheetDimensions : View.UiGroupCaption
    {
        /// <summary>
        /// These fields hold the sizes as entered, and the Width and Length getters swap them while
        /// dimensionsFliped is set.
        /// </summary>
        private double width;
        private double length;
        private bool dimensionsFliped;

        /// <summary>
        /// The constructor method for the SheetDimensions class.
        /// </summary>
        public SheetDimensions()
        {

        }

        /// <summary>
        /// width
        /// </summary>
        public double Width
        {
            get
            {
                // When flipped, Width reports the stored length and Length reports the stored
                // width. For example, 1250 by 2500 reads back as 2500 by 1250.
                if (dimensionsFliped)
                {
                    return length;
                }

                return width;
            }

            // Setters always write the stored field, even while flipped. Setting Width during a
            // flip therefore changes what Length returns.
            set
            {
                width = value;
            }
        }

        /// <summary>
        /// height from UI
        /// </summary>
        [XmlIgnore]
        public double Height { get; set; }

        /// <summary>
        /// length
        /// </summary>
        public double Length
        {
            get
            {
                if (dimensionsFliped)
                {
                    return width;
                }

                return length;
            }

            set
            {
                length = value;
            }
        }

        /// <summary>
        /// Flips the dimensions of the panel.
        /// </summary>
        /// <param name="flip">A boolean value indicating whether or not to flip the dimensions of the panel.</param>
        internal void Flip(bool flip)
        {
            // This sets the flip state outright and does not toggle it, so calling Flip(true)
            // twice still leaves the sheet flipped.
            dimensionsFliped = flip;
        }

        /// <summary>
        /// Determines whether or not the given dimensions are allowed.
        /// </summary>
        /// <param name="d1">The first dimension.</param>
        /// <param name="d2">The second dimension.</param>
        /// <returns>True if the dimensions are allowed, false otherwise.</returns>
        internal bool AllowsDimensions(double d1, double d2)
        {
            // The sizes fit if they fit in either orientation, with equal values allowed under the
            // DoubleUtilities tolerance. For example, a 2400 by 1200 sheet accepts 1200 by 2400.
            if (Utilities.DoubleUtilities.IsLessOrEqual(d1, Length) && Utilities.DoubleUtilities.IsLessOrEqual(d2, Width))
            {
                return true;
            }

            if (Utilities.DoubleUtilities.IsLessOrEqual(d1, Width) && Utilities.DoubleUtilities.IsLessOrEqual(d2, Length))
            {
                return true;
            }

            return false;
        }
    }
}
