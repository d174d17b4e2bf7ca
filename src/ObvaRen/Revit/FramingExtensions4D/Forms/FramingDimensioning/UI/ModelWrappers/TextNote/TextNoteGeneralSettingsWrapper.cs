namespace ObvaRen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ModelWrappers.TextNote
{
    using ObvaRen.WorkshopDrawings.TextNote;

    /// <summary>
    /// Wraps the general text-note settings for their editor.
    /// </summary>
    public class TextNoteGeneralSettingsWrapper
    {
        public TextNoteGeneralSettingsWrapper(TextNoteGeneralSettings model, bool displayFullTextNoteSetting)
        {
            Model = model;
            DisplayFullTextNoteSetting = displayFullTextNoteSetting;
        }

        /// <summary>
        /// The wrapped settings.
        /// </summary>
        public TextNoteGeneralSettings Model { get; }

        /// <summary>
        /// The editor shows the extended text-note options as well.
        /// </summary>
        public bool DisplayFullTextNoteSetting { get; }
    }
}
