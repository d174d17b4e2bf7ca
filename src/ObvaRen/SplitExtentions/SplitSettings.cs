namespace ObvaRen.SplitExtentions
{
    /// <summary>
    /// The split options of a part's special layout. The options themselves come with the view
    /// that edits them.
    /// </summary>
    public class SplitSettings
    {
    }
}
