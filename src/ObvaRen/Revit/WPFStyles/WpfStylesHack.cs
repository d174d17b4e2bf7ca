namespace ObvaRen.Revit.WPFStyles
{
    /// <summary>
    /// Made before a window loads its XAML, so the shared styles are at hand. They are compiled
    /// into this assembly, which the window's own assembly already is, so nothing more is loaded.
    /// </summary>
    public class WpfStylesHack
    {
    }
}
