namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// FreeStartEndInner is the tab provider for configuring start end with inner sheathing.
    /// </summary>
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Initializes a new instance of the FreeStartEndInner class.
        /// </summary>
        public FreeStartEndInner()
        {
            // The same tag is shared with the other connection tabs.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
            // The trailing separator is needed because image names are appended directly to this
            // path.
            BaseImagePath = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Inner\";
            BaseImageName = "EndConnectionTree_Tab1";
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
