using System;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.StartUp.ToolIntegrations
{
    /// <summary>
    /// The tool integration the user chose, as the settings file keeps it.
    /// </summary>
    public class ActiveIntegration
    {
        public ActiveIntegration()
        {
        }

        public ActiveIntegration(Guid guid, string displayName)
        {
            Guid = guid;
            DisplayName = displayName;
        }

        public Guid Guid { get; set; }

        public string DisplayName { get; set; }
    }
}
