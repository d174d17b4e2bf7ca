/*
 * Makes a WPF Binding whose source is the application's Properties.Settings.Default object and
 * whose mode is two-way, so a binding path reads and writes a setting directly.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    using ObvaRen.SortAndCope;
    using ObvaRen.Utilities;
    using ObvaRen.WorkshopDrawings.TextNote;
    using System.Windows.Data;

    public class SettingBindingExtension : Binding
    {
        public SettingBindingExtension()
        {
            Initialize();
        }

        public SettingBindingExtension(string path) : base(path)
        {
            Initialize();
        }

        private void Initialize()
        {
            Source = Properties.Settings.Default;
            Mode = BindingMode.TwoWay;
        }
    }
}
