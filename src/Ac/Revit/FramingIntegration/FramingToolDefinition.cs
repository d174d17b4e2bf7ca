using System;

namespace Ac.Revit.FramingIntegration
{
    /// <summary>
    /// What identifies a framing tool.
    /// </summary>
    public class FramingToolDefinition
    {
        public Guid Guid { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// The last two digits of the Revit year the tool is built for (21 for 2021).
        /// </summary>
        public int VersionMajor { get; set; }
    }
}
