namespace ObvaRen.CommonControls.UI.TreeConfiguration.Classes
{
    using ObvaRen.Revit.WPFStyles.ObservableCollections;

    /// <summary>
    /// The view model of a two-pane settings window: a tree of nodes, and the tabs of the selected
    /// node.
    /// </summary>
    public class TreeWindowVM
    {
        /// <summary>
        /// The nodes of the tree, in the order they are shown; nodes added later appear at once.
        /// </summary>
        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
