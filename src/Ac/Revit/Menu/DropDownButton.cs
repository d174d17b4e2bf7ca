using System.Collections.Generic;
using System.Drawing;
using Autodesk.Revit.UI;

namespace Ac.Revit.Menu
{
    /// <summary>
    /// A pulldown button of commands and separators.
    /// </summary>
    public class DropDownButton
    {
        public DropDownButton(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; }

        public string Text { get; }

        public Bitmap LargeImage { get; set; }

        /// <summary>
        /// MenuCreator adds a push button for each Command and a separator for any other entry.
        /// </summary>
        public List<object> Items { get; } = new List<object>();

        /// <summary>
        /// Set by MenuCreator when the panel is built, and null before that.
        /// </summary>
        public PulldownButton CreatedButton { get; internal set; }
    }
}
