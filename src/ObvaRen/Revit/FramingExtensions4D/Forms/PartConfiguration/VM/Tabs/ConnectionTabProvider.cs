namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// A class responsible for providing tabs for sheathing configuration tree.
    /// </summary>
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Initializes a new instance of the ConnectionTabProvider class.
        /// </summary>
        public ConnectionTabProvider()
        {
            // The same tag is shared with the other connection tabs.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectionInnerSheating");
            // Previews are drawn from TConnectionTree_Tab1 in the T folder, with the trailing
            // separator required.
            BaseImagePath = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";
            BaseImageName = "TConnectionTree_Tab1";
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
