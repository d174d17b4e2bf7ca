namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// A settings group of a sheathing: the inner and the outer sheathing each have their own.
    /// </summary>
    public class InnerOuterSheathingSettings
    {
        public SheathingLayerSettings InnerSheathing { get; set; } = new SheathingLayerSettings();

        public SheathingLayerSettings OuterSheathing { get; set; } = new SheathingLayerSettings();

        public void InitDisplayAttributes()
        {
            InnerSheathing.DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerSheating");
            OuterSheathing.DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterSheating");
        }
    }
}
