// Declares the namespace ObvaRen.Revit.Workshop_Drawings2, which SmartAssembliesTreeWindowVM imports; it holds no types.
namespace ObvaRen.Revit.Workshop_Drawings2
{
}
