namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// FreeEndEndTabProvider provides the tab for configuring the free end end connection with outer inner sheathing.
    /// </summary>
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Initializes a new instance of the FreeEndEndTabProvider class.
        /// </summary>
        public FreeEndEndTabProvider()
        {
            // The same tag is shared with the other connection tabs.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
            // The trailing separator is needed because image names are appended directly to this
            // path.
            BaseImagePath = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-End-Outer-Inner\";
            BaseImageName = "EndConnectionTree_Tab4";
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
