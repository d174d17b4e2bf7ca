namespace ObvaRen.SplitExtentions.Enums
{
    /// <summary>
    /// The direction a split line runs in.
    /// </summary>
    public enum SplitDirection
    {
        Horizontal,
        Vertical
    }
}
