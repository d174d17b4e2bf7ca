// Declares the namespace ObvaRen.Revit.FramingExtensions4D.SM, which SmartAssembliesTreeWindowVM imports; none of its types is called yet.
namespace ObvaRen.Revit.FramingExtensions4D.SM
{
}
