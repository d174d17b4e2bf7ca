/*
 * Names three ways two curves can relate, with None as the default value.
 */
namespace ObvaRen.GeometryAnalyzer.Models
{
    public enum CurvesConnectionType
    {
        None,
        AreEqual,
        Common
    }

}
