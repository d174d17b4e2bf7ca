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
            this.Initialize();
        }

        public SettingBindingExtension(string path) : base(path)
        {
            this.Initialize();
        }

        /// <summary>
        /// Source is fixed to the default settings instance in TwoWay mode, so control edits update
        /// the setting itself.
        /// </summary>
        private void Initialize()
        {
            this.Source = Properties.Settings.Default;
            this.Mode = BindingMode.TwoWay;
        }
    }
}
