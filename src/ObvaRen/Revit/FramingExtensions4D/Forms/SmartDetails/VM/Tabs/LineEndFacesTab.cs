/*
 * Builds the view model for the line-based end faces tab on MouseMoveChangeImageTabBase. The
 * constructor sets the inherited TAG and TabInnerImage, and gives no DisplayName of its own.
 */
using System;
using getImageStreamFromPathDel = Ac.Mui.Extentions.WpfExtentions.getImageStreamFromPathDel;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System.Windows.Media;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Win32 GDI DeleteObject, which frees a GDI object handle such as a bitmap and returns
        /// false if it cannot.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public LineEndFacesTab()
        {
            TAG = "LineEndFacesTab";

            // Pack URI to an image compiled into this assembly; the folder is fixed and only the
            // file name comes from LocalizedFileNameProvider.
            TabInnerImage = "pack://application:,,," + @"/ObvaRen.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }
        public void RefreshTabImages(SmartDetailData.SmartDetailsConfiguration settings)
        {

        }
    }
}
