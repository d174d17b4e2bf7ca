// Declares the namespace ObvaRen.WorkshopDrawings.Revit.DimensionSettings, which SmartAssembliesTreeWindowVM imports; none of its types is called yet.
namespace ObvaRen.WorkshopDrawings.Revit.DimensionSettings
{
}
