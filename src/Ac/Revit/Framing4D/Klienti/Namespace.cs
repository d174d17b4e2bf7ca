// Declares the namespace Ac.Revit.Framing4D.Klienti, which LinkHostObjectLayers imports; none of its types is called yet.
namespace Ac.Revit.Framing4D.Klienti
{
}
