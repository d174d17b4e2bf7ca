namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ModelBase
{
    /// <summary>
    /// The plate settings beyond the plate's block; none are kept yet.
    /// </summary>
    public class PlateAdditionalSettings
    {
    }
}
