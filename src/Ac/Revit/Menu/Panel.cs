using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace Ac.Revit.Menu
{
    /// <summary>
    /// A ribbon panel to be made by MenuCreator, with the items to put on it.
    /// </summary>
    public class Panel
    {
        public Panel(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        public List<object> Items { get; } = new List<object>();

        public RibbonPanel CreatedPanel { get; internal set; }
    }
}
