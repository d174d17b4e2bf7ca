namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    public class OpeningInstanceSettings
    {
        /// <summary>
        /// Which member goes when an end of the frame clashes with the opening's members.
        /// </summary>
        public OpeningFrameEndIntersectsResolveType FrameEndIntersectionResolveType { get; set; }
    }
}
