namespace ObvaRen.WorkshopDrawings.Language
{
    /// <summary>
    /// The language constants of the workshop drawings. None is used yet.
    /// </summary>
    public static class Constants
    {
    }
}
