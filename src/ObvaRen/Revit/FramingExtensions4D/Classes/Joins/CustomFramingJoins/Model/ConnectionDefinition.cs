using System.Collections.Generic;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    public class ConnectionDefinition
    {
        public string ConfigurationName { get; set; }

        /// <summary>
        /// The connection's members, each with its place and family type.
        /// </summary>
        public List<CustomJoinItemWithType> Items { get; set; } = new List<CustomJoinItemWithType>();
    }
}
