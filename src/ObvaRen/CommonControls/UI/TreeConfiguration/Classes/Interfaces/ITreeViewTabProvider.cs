namespace ObvaRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// One tab of a tree-window node (see TreeViewTabProviderBase). The tree windows reach a
    /// tab's RefreshTabImages by reflection, so the interface itself asks for nothing.
    /// </summary>
    public interface ITreeViewTabProvider
    {
    }
}
