/*
 * Declares one link of a linked list of cut parsers: each link pairs a predicate over an element
 * and its cut info with a cut parser, and points to the next link.
 */
using ObvaRen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ObvaRen.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ObvaRen.GeometryAnalyzer.Models;
using System;
using System.Collections.Generic;

namespace ObvaRen.GeometryAnalyzer.GeometryParsers.Cuts
{
    public interface IChainedCutParser
    {
        Func<IParsedElement, CutInfo, bool> Predicate { get; set; }

        IChainedCutParser Next { get; set; }

        ICutParser CutParser { get; set; }

        List<ICut> Calculate(IParsedElement beam, CutInfo cutInfo);
    }
}
