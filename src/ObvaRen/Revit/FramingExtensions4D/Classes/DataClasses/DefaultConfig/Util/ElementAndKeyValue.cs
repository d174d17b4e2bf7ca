/*
 * Pairs a Revit element with a KeyValue so both can be passed around as one object.
 */
using ObvaRen.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Stores both references as given, without null checks.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
