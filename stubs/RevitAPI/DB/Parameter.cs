// Stand-in for the Revit API (Autodesk.Revit.DB.Parameter): a CAD host, not rebuilt. A parameter
// is a named value in its element's state, so transactions undo its changes.
namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId,
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_MARK = -1001203,
        ALL_MODEL_TYPE_NAME = -1002002,
        ALL_MODEL_FAMILY_NAME = -1002003,
        ROOF_SLOPE = -1001007,
        ROOF_BASE_LEVEL_PARAM = -1001107,
        ROOF_LEVEL_OFFSET_PARAM = -1001108,
        BUILDING_CURVE_GSTYLE = -1006100,
        WALL_USER_HEIGHT_PARAM = -1001300,
    }

    public class Parameter
    {
        internal const string Prefix = "Parameter:";

        internal Parameter(Element element, string name)
        {
            Element = element;
            Name = name;
        }

        public Element Element { get; }
        public string Name { get; }
        internal string Key => Prefix + Name;
        public Definition Definition => new Definition(Name);

        private ParameterValue Value => Element.GetState<ParameterValue>(Key);

        public StorageType StorageType => Value?.StorageType ?? StorageType.None;
        public bool HasValue => Value?.Value != null;
        /// <summary>
        /// Always false in this stub; in Revit, a parameter the user may not edit reports true.
        /// </summary>
        public bool IsReadOnly => false;

        public string AsString() => Value?.Value as string;
        public double AsDouble() => Value?.Value is double d ? d : 0;
        public int AsInteger() => Value?.Value is int i ? i : 0;
        public ElementId AsElementId() => Value?.Value as ElementId ?? ElementId.InvalidElementId;
        public string AsValueString() => Value?.Value?.ToString();

        public bool Set(string value) => Store(StorageType.String, value);
        public bool Set(double value) => Store(StorageType.Double, value);
        public bool Set(int value) => Store(StorageType.Integer, value);
        public bool Set(ElementId value) => Store(StorageType.ElementId, value);

        /// <summary>
        /// Each Set overload here stores its own storage type, so one parameter can change type; in
        /// Revit the parameter fixes its storage type.
        /// </summary>
        private bool Store(StorageType type, object value)
        {
            Element.SetState(Key, new ParameterValue(type, value));
            return true;
        }
    }

    public class Definition
    {
        internal Definition(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    internal class ParameterValue
    {
        public ParameterValue(StorageType storageType, object value)
        {
            StorageType = storageType;
            Value = value;
        }

        public StorageType StorageType { get; }
        public object Value { get; }
    }
}
