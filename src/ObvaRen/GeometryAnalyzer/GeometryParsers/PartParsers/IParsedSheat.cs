/*
 * Extends a parsed element with a profile contour, corner points per frame and a list of cuts, all
 * settable after parsing.
 */
using ObvaRen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ObvaRen.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ObvaRen.GeometryAnalyzer.Models;
using ObvaRen.GeometryAnalyzer.ValueObjects;
using System.Collections.Generic;

namespace ObvaRen.GeometryAnalyzer.GeometryParsers.PartParsers
{
    public interface IParsedSheat : IParsedElement
    {
        ProfileByVectors ProfileContour { get; set; }

        BoundaryPointsByFrame CornerPoints { get; set; }

        /// <summary>
        /// Holds the same ICut type that cut parsers return, so their results can be stored here
        /// directly.
        /// </summary>
        List<ICut> Cuts { get; set; }
    }
}
