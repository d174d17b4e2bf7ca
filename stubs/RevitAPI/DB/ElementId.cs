// Stand-in for the Revit API (Autodesk.Revit.DB.ElementId): a CAD host, not rebuilt.
namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public ElementId(BuiltInCategory category) : this((int)category) { }

        public static ElementId InvalidElementId => new ElementId(-1);

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();

        public static bool operator ==(ElementId left, ElementId right) => Equals(left, right);
        public static bool operator !=(ElementId left, ElementId right) => !Equals(left, right);
    }
}
