// Stand-in for the Revit API (Autodesk.Revit.DB.Structure): a CAD host, not rebuilt. Only the
// structural material kinds the framing trees and filters tell apart.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Steel = 1,
        Wood = 3,
        PrecastConcrete = 5,
    }
}
