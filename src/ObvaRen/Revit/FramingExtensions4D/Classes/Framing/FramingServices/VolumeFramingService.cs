using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    /// <summary>
    /// Services of the framing of several hosts at once.
    /// </summary>
    public static class VolumeFramingService
    {
        public static class MultiHostFramingService
        {
            /// <summary>
            /// Reloads the modeless check-framings form for the document, when it is open. The
            /// add-in opens no such form, so there is nothing to reload.
            /// </summary>
            public static void RefreshCheckFreamingsForm(Document doc)
            {
            }
        }
    }
}
