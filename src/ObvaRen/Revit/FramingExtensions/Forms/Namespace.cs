// Declares the namespace ObvaRen.Revit.FramingExtensions.Forms, which SmartAssembliesTreeWindowVM imports; it holds no types.
namespace ObvaRen.Revit.FramingExtensions.Forms
{
}
