namespace ObvaRen.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// A profile outline, described by its vectors.
    /// </summary>
    public class ProfileByVectors
    {
    }
}
