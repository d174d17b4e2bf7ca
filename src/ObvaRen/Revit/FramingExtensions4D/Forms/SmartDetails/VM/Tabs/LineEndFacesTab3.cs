/*
 * Detail-priority 3 variant of the line end faces tab. Its constructor fills the inherited TAG,
 * DisplayName and TabInnerImage, and uses the same end faces image as the other end faces tabs.
 */
using System;
using getImageStreamFromPathDel = Ac.Mui.Extentions.WpfExtentions.getImageStreamFromPathDel;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows.Media;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineEndFacesTab3 : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// P/Invoke to GDI DeleteObject, which releases a GDI handle and returns false on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineEndFacesTab3()
        {
            TAG = "LineEndFacesTab3";

            // Localized labelDetailPriority text plus " 3", e.g. "Detail Priority 3" if the lookup
            // returns its second argument.
            DisplayName = Ac.Mui.Localization.GetString("labelDetailPriority", "Detail Priority") + " 3";

            // Resource path in this assembly; only the file name is localized.
            TabInnerImage = "pack://application:,,," + @"/ObvaRen.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }
        public void RefreshTabImages(SmartDetailData.SmartDetailsConfiguration settings)
        {

        }
    }
}
