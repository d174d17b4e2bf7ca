// Declares the namespace ObvaRen.Revit.FramingExtensions4D.Forms.Windows, which LinkHostObjectLayers imports.
namespace ObvaRen.Revit.FramingExtensions4D.Forms.Windows
{
}
