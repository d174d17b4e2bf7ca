using System.Linq;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using ObvaRen.Revit.FramingExtensions4D.Classes.Features.Materials;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Makes a frame's members again from the frame's settings.
    /// </summary>
    public class FramingUpdater
    {
        private readonly FrameHost _frameHost;

        private FramingUpdater(FrameHost frameHost)
        {
            _frameHost = frameHost;
        }

        /// <summary>
        /// The updater for the frame; wall frames are the only kind.
        /// </summary>
        public static FramingUpdater GetUpdaterForFrame(FrameHost frameHost, TotalFrame frame)
        {
            return new FramingUpdater(frameHost);
        }

        /// <summary>
        /// Deletes the frame's members (bracing aside), makes them again, stores the frame on the
        /// host and gives the members the layer's material. Returns true on error. When no
        /// transaction is open it runs in one of its own, which an error rolls back; after an
        /// error the frame lists the members it had before.
        /// </summary>
        public bool Update(TotalFrame frame)
        {
            var members = frame.Members.ToList();
            var openingMembers = frame.Openings.Select(o => o.Members.ToList()).ToList();
            var doc = _frameHost.Document;
            var transaction = doc.IsModifiable ? null : new Transaction(doc, "Update framing");
            transaction?.Start();
            bool hasErrors;
            try
            {
                doc.Delete(frame.GetAllFrameBeams(doc, true, false).Select(b => b.Id).ToList());
                frame.Members.Clear();
                frame.Openings.ForEach(o => o.Members.Clear());
                hasErrors = !WallFrameGenerator.Generate(_frameHost, frame);
                frame.PersistOn(_frameHost, frame.LayerInfo.MainLayer);
                new LayerMaterialToElements(new WallFramingManager(_frameHost, frame)).CopyMaterialToAllElements();
            }
            catch
            {
                hasErrors = true;
            }

            if (hasErrors)
            {
                transaction?.RollBack();
                frame.Members = members;
                for (var i = 0; i < openingMembers.Count; i++)
                {
                    frame.Openings[i].Members = openingMembers[i];
                }
            }
            else
            {
                transaction?.Commit();
            }

            return hasErrors;
        }
    }
}
