namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The options of one connection of a two-layer element (a corner, a T or a free end): one
    /// PartConnectionSettings per layer.
    /// </summary>
    public class CornerConnectionSettings
    {
        public PartConnectionSettings LConnectionFirstLayerSettings { get; set; } = new PartConnectionSettings();

        public PartConnectionSettings LConnectionSecondLayerSettings { get; set; } = new PartConnectionSettings();

        /// <summary>
        /// Captions the two layers and gives them the hover keys "L1"/"L2", or "V1"/"V2" for a V
        /// connection.
        /// </summary>
        public void InitDisplayAttributes(bool isVConnection)
        {
            var prefix = isVConnection ? "V" : "L";
            LConnectionFirstLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaptionFirstLayer");
            LConnectionFirstLayerSettings.DisplayImage = prefix + "1";
            LConnectionSecondLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaptionSecondLayer");
            LConnectionSecondLayerSettings.DisplayImage = prefix + "2";
        }
    }
}
