/*
 * Distinguishes two kinds of marking info; Beam, listed first, is the default value.
 */
namespace ObvaRen.GeometryAnalyzer.Models
{
    public enum MarkingInfoType
    {
        Beam,
        Dummy
    }
}
