/*
 * Says what a frame-end clash with opening members deletes.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    public enum OpeningFrameEndIntersectsResolveType
    {
        DeleteFrameEnd,
        DeleteOpeningElements,
    }
}
