// Declares the namespace ObvaRen.Revit.FramingExtensions4D.Forms.Windows, which LinkHostObjectLayers imports; none of its types is called yet.
namespace ObvaRen.Revit.FramingExtensions4D.Forms.Windows
{
}
