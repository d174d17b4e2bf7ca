namespace ObvaRen.Revit.FramingExtensions4D.Classes.Mark
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// How framing elements are marked.
    /// </summary>
    public class MarkConfig
    {
        /// <summary>
        /// The parameters whose values make up a stud's mark, in order; edited in place.
        /// </summary>
        public ObservableCollection<StudMarkParameter> StudsMarkParameters { get; set; } = new ObservableCollection<StudMarkParameter>();
    }
}
