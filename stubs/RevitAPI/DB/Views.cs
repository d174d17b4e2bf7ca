// Stand-in for the Revit API (Autodesk.Revit.DB.View, Part): a CAD host, not rebuilt. A view's
// name is unique among the document's views: setting a name in use throws, as in Revit.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class View : Element
    {
        public View(Document document) : base(document) { }

        public override string Name
        {
            get => base.Name;
            set
            {
                if (Document.Elements.OfType<View>().Any(v => v != this && v.Name == value))
                {
                    throw new Exceptions.ArgumentException("The name \"" + value + "\" is already in use.");
                }

                base.Name = value;
            }
        }
    }

    public class Part : Element
    {
        public Part(Document document) : base(document) { }
    }
}
