// Declares the namespace ObvaRen.Revit.FramingExtensions4D.SM, which SmartAssembliesTreeWindowVM imports; it holds no types.
namespace ObvaRen.Revit.FramingExtensions4D.SM
{
}
