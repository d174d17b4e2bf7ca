namespace ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>
    /// An element offered in the type combo boxes of the smart-details tabs. The views that fill
    /// and show the lists come with those tabs; nothing reads a member of it yet.
    /// </summary>
    public class ElementAndIdAndName
    {
    }
}
