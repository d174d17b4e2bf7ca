namespace ObvaRen.Revit.FramingExtensions4D.Properties
{
    /// <summary>
    /// The add-in's stored user settings, which {SettingBinding Name} binds a control to.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings DefaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => DefaultInstance;
    }
}
