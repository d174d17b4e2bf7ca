// Declares the namespace ObvaRen.Revit.Extentions.Utilities.SolidUtilities (and so its parent
// ObvaRen.Revit.Extentions.Utilities), which LinkHostObjectLayers imports; it holds no types.
namespace ObvaRen.Revit.Extentions.Utilities.SolidUtilities
{
}
