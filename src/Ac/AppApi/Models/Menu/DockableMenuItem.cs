using System;

namespace Ac.AppApi.Models.Menu
{
    /// <summary>
    /// An item of the dockable menu: the command class it runs, from the assembly at the path.
    /// </summary>
    [Serializable]
    public class DockableMenuItem
    {
        public DockableMenuItem(string name, string text, string assemblyPath, string className)
        {
            Name = name;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
        }

        public string Name { get; }

        public string Text { get; }

        public string AssemblyPath { get; }

        public string ClassName { get; }

        public string ToolTip { get; set; }
    }
}
