namespace Ac.Revit.Menu
{
    /// <summary>
    /// A line between the items of a dropdown.
    /// </summary>
    public class Separator
    {
    }
}
