namespace ObvaRen.SplitExtentions.Enums
{
    /// <summary>
    /// The kind of a layout or of the panel roofs made from it: for one side, or for the whole roof.
    /// </summary>
    public enum CreateForType
    {
        ONLY_SIDE_ROOFS,
        ONLY_ROOFS
    }
}
