using System.Linq;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using ObvaRen.Revit.FramingExtensions4D.Classes.Selection;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Services.Search
{
    public static class ExtractFrameRelatedDataFromElement
    {
        /// <summary>
        /// The frame the member was made for, read from its host, or taken from the host's frames
        /// when they are given; null for an element that is no framing member or whose host is gone.
        /// </summary>
        public static TotalFrame GetFrameFromStud(Element stud, WallAndFrames hostFrames)
        {
            var info = StudInfo.Read(stud);
            if (info == null)
            {
                return null;
            }

            if (hostFrames == null || hostFrames.FrameHost.Host.UniqueId != info.HostUniqueId)
            {
                var host = stud.Document.GetElement(info.HostUniqueId);
                hostFrames = host == null ? null : new WallAndFrames(host);
            }

            return hostFrames?.Frames.FirstOrDefault(f => f.LayerInfo.MainLayer.Index == info.LayerIndex);
        }
    }
}
