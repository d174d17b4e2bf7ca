namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;

    /// <summary>
    /// TreeWindowTab is a class that is responsible for provide the tabs for sheathing configuration tree.
    /// </summary>
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        /// <summary>
        /// Constructs a new TreeWindowTab.
        /// </summary>
        /// <param name="displayName">The display name for the tab.</param>
        /// <param name="tag">The tag for the tab.</param>
        public TreeWindowTab(string displayName, string tag)
        {
            // This tab only sets its tag and name and shows no hover preview images.
            TAG = tag;
            DisplayName = displayName;
        }
    }
}
