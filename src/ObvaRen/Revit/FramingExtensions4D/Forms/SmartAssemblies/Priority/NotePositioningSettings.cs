/*
 * Keeps six note flags, all false at first; each setter goes through one private Set helper that
 * stores the value and then notifies through the base ObservableObject, so every change reaches
 * bound views the same way.
 */
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// How the notes of an assembly view are drawn: the sides that get an underline, and whether
    /// the dimension corners are joined.
    /// </summary>
    public class NotePositioningSettings : ObservableObject
    {
        private bool _putNoteUnderlines;
        /// <summary>
        /// The four side flags are stored apart from PutNoteUnderlines; nothing in this class links
        /// them, so turning the master flag off leaves each side as it was.
        /// </summary>
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines
        {
            get => _putNoteUnderlines;
            set => Set(ref _putNoteUnderlines, value, nameof(PutNoteUnderlines));
        }

        public bool NoteUnderlineTop
        {
            get => _noteUnderlineTop;
            set => Set(ref _noteUnderlineTop, value, nameof(NoteUnderlineTop));
        }

        public bool NoteUnderlineBottom
        {
            get => _noteUnderlineBottom;
            set => Set(ref _noteUnderlineBottom, value, nameof(NoteUnderlineBottom));
        }

        public bool NoteUnderlineLeft
        {
            get => _noteUnderlineLeft;
            set => Set(ref _noteUnderlineLeft, value, nameof(NoteUnderlineLeft));
        }

        public bool NoteUnderlineRight
        {
            get => _noteUnderlineRight;
            set => Set(ref _noteUnderlineRight, value, nameof(NoteUnderlineRight));
        }

        public bool JoinDimensionCorners
        {
            get => _joinDimensionCorners;
            set => Set(ref _joinDimensionCorners, value, nameof(JoinDimensionCorners));
        }

        /// <summary>
        /// The field is written before OnPropertyChanged, so a handler that reads the property back
        /// already sees the new value; there is no equality check, so repeated values notify too.
        /// </summary>
        private void Set(ref bool field, bool value, string propertyName)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
