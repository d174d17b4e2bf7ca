/*
 * Lets the user pick one framed opening and switches how that opening handles frame-end
 * intersections, between deleting the frame end and deleting the opening elements. The chosen
 * opening is found in the first frame of the selected wall, its setting is flipped, the frame data
 * is stored on the host and the framing updater is run. Any exception is swallowed, leaving the
 * result as Cancelled.
 */
using Autodesk.Revit.DB;
using ObvaRen.ElementUtils;
using Autodesk.Revit.UI;
using ObvaRen.Revit.FramingExtensions4D.Classes.Bounding;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update;
using ObvaRen.Revit.FramingExtensions4D.Classes.Selection;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening.Services
{
    public class ReverseOpeningFrameEndIntersectionService
    {
        private UIDocument _uiDoc;
        public ReverseOpeningFrameEndIntersectionService(UIDocument uiDoc)
        {
            _uiDoc = uiDoc;
        }

        public Result PromptToReverseDeleteType()
        {
            // Cancelled stays the result when the selection, the opening lookup or the update
            // fails, or when an exception is caught.
            Result result = Result.Cancelled;
            try
            {
                string openingGuid;
                WallAndFrames wf;
                Element openingElement = FramedHostObjectSelectionManager.GetSingleOpeningAndFrame
                    (_uiDoc, out openingGuid, out wf, true, true, false);
                // The selection is cleared right after picking, before any data is checked or
                // changed.
                SelectionUtils.ClearSelection(_uiDoc);

                if (!string.IsNullOrWhiteSpace(openingGuid) && wf != null && wf.FrameHost != null)
                {
                    // get total frame
                    TotalFrame tf = wf.Frames[0];

                    // get opening
                    FrameOpening opening = FrameOpeningUtils.FindOpening(tf, openingGuid);
                    if (opening != null)
                    {
                        // For example, DeleteFrameEnd becomes DeleteOpeningElements, and any other
                        // value becomes DeleteFrameEnd.
                        opening.InstanceSettings.FrameEndIntersectionResolveType = Flip
                            (opening.InstanceSettings.FrameEndIntersectionResolveType );
                        // The flipped setting is stored on the host through the main layer before
                        // the updater is fetched and run.
                        tf.PersistOn(wf.FrameHost, tf.LayerInfo.MainLayer);

                        // update
                        if (!FramingUpdater.GetUpdaterForFrame(wf.FrameHost, tf).Update(tf))
                        {
                            // Succeeded is set only when Update returns false.
                            result = Result.Succeeded;
                        }
                    }
                }
            }
            catch { }
            return result;
        }

        private OpeningFrameEndIntersectsResolveType Flip
            (OpeningFrameEndIntersectsResolveType resolveType)
        {
            // This is a two-way toggle: only DeleteFrameEnd maps to DeleteOpeningElements, and
            // every other value maps back to DeleteFrameEnd.
            if (resolveType == OpeningFrameEndIntersectsResolveType.DeleteFrameEnd)
            {
                return OpeningFrameEndIntersectsResolveType.DeleteOpeningElements;
            }
            return OpeningFrameEndIntersectsResolveType.DeleteFrameEnd;
        }
    }
}
