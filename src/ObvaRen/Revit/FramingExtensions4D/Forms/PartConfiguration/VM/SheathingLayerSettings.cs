namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

    /// <summary>
    /// The options of one layer in a settings group (layout, mark or opening offsets). The
    /// options themselves come with the views that edit them.
    /// </summary>
    public class SheathingLayerSettings : UiGroupCaption
    {
    }
}
