/*
 * Defines the "Custom Joins" configuration tab, setting its tag, captions and image location in
 * the constructor.
 */
#region Namespaces

using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

#endregion

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    public class CustomJoinVmTabProvider : MouseMoveChangeImageTabBase
    {
        public CustomJoinVmTabProvider()
        {
            TAG = "CustomJoinTab";
            DisplayName = "Custom Joins";
            GroupBoxDisplayName = "Custom Joins";
            BaseImagePath = "..\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Runs last, after BaseImagePath and BaseImageName are assigned.
            SetDefaultImages();
        }
    }
}
