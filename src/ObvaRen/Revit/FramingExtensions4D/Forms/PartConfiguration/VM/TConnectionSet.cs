namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Represents a set of T-Connection settings.
    /// </summary>
    public class TConnectionSet
    {
        /// <summary>
        /// Backing field for the Settings property.
        /// </summary>
        private CornerConnectionSettings settings = new CornerConnectionSettings();


        /// <summary>
        /// Gets or sets the corner connection settings.
        /// </summary>
        public CornerConnectionSettings Settings { get => settings; set => settings = value; }

        /// <summary>
        /// Initializes the display attributes for the settings.
        /// </summary>
        public void InitDisplayAttributes()
        {
            // The base setup runs first, so the T-joint names and images set below replace
            // whatever it put on the two L layers.
            Settings.InitDisplayAttributes(false);
            Settings.LConnectionFirstLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectedWall");
            Settings.LConnectionSecondLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectedWallSecondLayer");
            // These image keys go through DisplayImage to the tab's primary preview, which is
            // built from the base name plus "_2D_T1" or "_2D_T2".
            Settings.LConnectionFirstLayerSettings.DisplayImage = "T1";
            Settings.LConnectionSecondLayerSettings.DisplayImage = "T2";
        }
    }
}
