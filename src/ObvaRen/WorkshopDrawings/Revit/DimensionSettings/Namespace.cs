// Declares the namespace ObvaRen.WorkshopDrawings.Revit.DimensionSettings, which SmartAssembliesTreeWindowVM imports; it holds no types.
namespace ObvaRen.WorkshopDrawings.Revit.DimensionSettings
{
}
