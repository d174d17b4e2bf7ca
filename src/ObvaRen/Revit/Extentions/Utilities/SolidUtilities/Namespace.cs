// Declares the namespace ObvaRen.Revit.Extentions.Utilities.SolidUtilities (and so its parent
// ObvaRen.Revit.Extentions.Utilities), which LinkHostObjectLayers imports; none of its types is called yet.
namespace ObvaRen.Revit.Extentions.Utilities.SolidUtilities
{
}
