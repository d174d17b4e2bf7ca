// Declares the namespace Ac.Revit.Framing4D.Klienti, which LinkHostObjectLayers imports.
namespace Ac.Revit.Framing4D.Klienti
{
}
