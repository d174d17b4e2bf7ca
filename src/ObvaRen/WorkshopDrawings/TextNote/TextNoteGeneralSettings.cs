namespace ObvaRen.WorkshopDrawings.TextNote
{
    /// <summary>
    /// The general text-note settings of the workshop drawings (framing dimensioning). The
    /// settings themselves come with the views that edit them.
    /// </summary>
    public class TextNoteGeneralSettings
    {
    }
}
