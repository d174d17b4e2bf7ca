namespace ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>
    /// An element offered in the type combo boxes of the smart-details tabs.
    /// </summary>
    public class ElementAndIdAndName
    {
    }
}
