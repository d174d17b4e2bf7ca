using System.Drawing;
using Autodesk.Revit.UI;

namespace Ac.Revit.Menu
{
    /// <summary>
    /// A menu item that runs an external command class.
    /// </summary>
    public class Command
    {
        public Command(string name, string text, string assemblyPath, string className)
        {
            Name = name;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
        }

        public Command(string name, string text, string assemblyPath, string className, Bitmap image)
            : this(name, text, assemblyPath, className)
        {
            LargeImage = image;
        }

        public string Name { get; }

        public string Text { get; }

        public string AssemblyPath { get; }

        public string ClassName { get; }

        public string ToolTip { get; set; }

        public string LongDescription { get; set; }

        public Bitmap LargeImage { get; }

        public Bitmap ToolTipImage { get; set; }

        /// <summary>
        /// The button MenuCreator made for the item; null until then.
        /// </summary>
        public PushButton CreatedButton { get; internal set; }
    }
}
