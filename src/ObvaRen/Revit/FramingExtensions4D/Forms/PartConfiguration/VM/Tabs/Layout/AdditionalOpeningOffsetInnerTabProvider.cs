namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;

    /// <summary>
    /// The AdditionalOpeningOffsetInnerTabProvider class is responsible for providing tabs for an additional opening offset inner configuration tree.
    /// </summary>
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Initializes a new instance of the AdditionalOpeningOffsetInnerTabProvider class.
        /// </summary>
        public AdditionalOpeningOffsetInnerTabProvider()
        {
            // The inner and outer offset tabs share one tag and differ only in caption and image
            // set.
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
            BaseImagePath = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            // Tab1 is the inner layout image set, and the division profile inner tab uses it too.
            BaseImageName = "Sheathing_LayoutTree_Tab1";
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
