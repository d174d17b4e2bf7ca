namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// FreeStartEndOuter is a class that provides a tab for the "Start End" connection type, "Outer" option, for the Sheathing Configuration Tree.
    /// </summary>
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Initializes a new instance of the FreeStartEndOuter class.
        /// </summary>
        public FreeStartEndOuter()
        {
            // The same tag is shared with the other connection tabs.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            // The trailing separator is needed because image names are appended directly to this
            // path.
            BaseImagePath = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Outer\";
            BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }

        /// <summary>
        /// Refreshes the tab images for the given sheathing configuration settings.
        /// </summary>
        /// <param name="settings">The settings associated with the sheathing configuration tree.</param>
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
