// Declares the namespace ObvaRen.Revit.FramingExtensions.Forms, which SmartAssembliesTreeWindowVM imports; none of its types is called yet.
namespace ObvaRen.Revit.FramingExtensions.Forms
{
}
