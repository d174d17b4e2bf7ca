using Autodesk.Revit.DB;

namespace ObvaRen.ElementUtils
{
    public static class HostObjectUtilities
    {
        /// <summary>
        /// The type of the wall, floor or roof: its layers and its name.
        /// </summary>
        public static HostObjAttributes GetHostObjectType(HostObject hostObject)
        {
            return hostObject.Document.GetElement(hostObject.GetTypeId()) as HostObjAttributes;
        }
    }
}
