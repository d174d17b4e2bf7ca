using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingParameterUtils
    {
        /// <summary>
        /// Sets the element's parameter when it has it and it can be written; needs an open transaction.
        /// </summary>
        public static void SetParameterValue(Element element, BuiltInParameter parameterId, ElementId value)
        {
            var parameter = element.get_Parameter(parameterId);
            if (parameter != null && !parameter.IsReadOnly)
            {
                parameter.Set(value);
            }
        }
    }
}
