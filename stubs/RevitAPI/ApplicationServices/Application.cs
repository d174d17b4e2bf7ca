// Stand-in for the Revit API (Autodesk.Revit.ApplicationServices.Application): a CAD host, not
// rebuilt. It opens a model file into an in-memory document.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public Document OpenDocumentFile(string fileName) => ModelFile.Open(fileName);
    }
}
