namespace ObvaRen.GeometryAnalyzer.Models
{
    /// <summary>
    /// What a cut parser is given about the cut it looks for.
    /// </summary>
    public class CutInfo
    {
    }
}
