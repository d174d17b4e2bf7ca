using System.Linq;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    public static class FrameOpeningUtils
    {
        /// <summary>
        /// The frame's opening with that GUID, or null.
        /// </summary>
        public static FrameOpening FindOpening(TotalFrame frame, string openingGuid)
        {
            return frame.Openings.FirstOrDefault(o => o.Guid == openingGuid);
        }
    }
}
