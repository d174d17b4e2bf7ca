namespace ObvaRen.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// The corner points of an outline, named by the frame they lie in.
    /// </summary>
    public class BoundaryPointsByFrame
    {
    }
}
