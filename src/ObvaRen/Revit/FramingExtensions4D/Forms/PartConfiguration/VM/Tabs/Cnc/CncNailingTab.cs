namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// The CNC nailing tab of the part and sheathing configuration trees.
    /// </summary>
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSheathingCncNailing");
            BaseImagePath = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Nailing_Tab1";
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
