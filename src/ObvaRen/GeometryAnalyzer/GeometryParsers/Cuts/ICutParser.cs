/*
 * Declares the contract for turning a parsed element and its cut info into a list of cuts; each
 * chain link holds one of these.
 */
using ObvaRen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ObvaRen.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ObvaRen.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace ObvaRen.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface ICutParser
    {
        List<ICut> Calculate(IParsedElement element, CutInfo cutInfo);
    }
}
