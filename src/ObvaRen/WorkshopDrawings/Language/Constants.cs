namespace ObvaRen.WorkshopDrawings.Language
{
    /// <summary>
    /// The language constants of the workshop drawings. It holds none: TextNoteGeneralSettingsViewModel
    /// only names the class in a using alias.
    /// </summary>
    public static class Constants
    {
    }
}
