using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>
    /// The base of the workshop settings pages: a view model that tells its views of changes.
    /// </summary>
    public class SettingsVMBase : ObservableObject
    {
    }
}
