// Declares the namespace ObvaRen.Revit.Workshop_Drawings2, which SmartAssembliesTreeWindowVM imports; none of its types is called yet.
namespace ObvaRen.Revit.Workshop_Drawings2
{
}
