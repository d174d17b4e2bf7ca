/*
 * Detail-priority 2 variant of the line-based side faces tab. Its constructor fills the inherited
 * TAG, DisplayName and TabInnerImage, and uses the same side faces image as
 * LineSideFacesTabProvider.
 */
using System;
using getImageStreamFromPathDel = Ac.Mui.Extentions.WpfExtentions.getImageStreamFromPathDel;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows.Media;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineSideFacesTab2 : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// P/Invoke to GDI DeleteObject, which releases a GDI handle and returns false on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineSideFacesTab2()
        {
            TAG = "LineSideFacesTab2";

            // Localized labelDetailPriority text plus " 2", e.g. "Detail Priority 2" if the lookup
            // returns its second argument.
            DisplayName = Ac.Mui.Localization.GetString("labelDetailPriority", "Detail Priority") + " 2";

            // Resource path in this assembly; only the file name is localized.
            TabInnerImage = "pack://application:,,," + @"/ObvaRen.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }
        public void RefreshTabImages(SmartDetailData.SmartDetailsConfiguration settings)
        {

        }
    }
}
