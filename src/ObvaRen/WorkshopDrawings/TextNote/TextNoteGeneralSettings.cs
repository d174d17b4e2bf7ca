namespace ObvaRen.WorkshopDrawings.TextNote
{
    /// <summary>
    /// The general text-note settings of the workshop drawings (framing dimensioning), as
    /// TextNoteGeneralSettingsWrapper hands them to their editor; it holds no values of its own.
    /// </summary>
    public class TextNoteGeneralSettings
    {
    }
}
