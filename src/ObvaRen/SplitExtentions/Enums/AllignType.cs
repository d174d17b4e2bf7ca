namespace ObvaRen.SplitExtentions.Enums
{
    /// <summary>
    /// How layout lines of one side are lined up with those of another.
    /// </summary>
    public enum AllignType
    {
        SPLIT_BY_ONE,
        BY_TWO,
        ONE_BY_ONE
    }
}
