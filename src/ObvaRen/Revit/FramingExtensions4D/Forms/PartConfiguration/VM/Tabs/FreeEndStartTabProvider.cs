namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;

    /// <summary>
    /// Represents a class that provides tabs for configuring free-end start sheathing.
    /// </summary>
    public class FreeEndStartTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Constructs an instance of the FreeEndStartTabProvider class with default values.
        /// </summary>
        public FreeEndStartTabProvider()
        {
            // The same tag is shared by all connection tabs, so the tag cannot tell these tabs
            // apart.
            TAG = "PartConnectionSettingsTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionFreeEndConnectionSheathing");
            // The trailing separator is needed because image names are appended directly to this
            // path.
            BaseImagePath = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-Outer-Inner\";
            BaseImageName = "EndConnectionTree_Tab3";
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
