namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ModelBase
{
    /// <summary>
    /// The plate settings beyond the plate's block; it keeps none.
    /// </summary>
    public class PlateAdditionalSettings
    {
    }
}
