namespace ObvaRen.WorkshopDrawings.TextNote
{
    using System;

    /// <summary>
    /// The sides of a workshop-drawing view where a text note may stand; several may be combined.
    /// </summary>
    [Flags]
    public enum PositionType
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8
    }
}
