/*
 * Restricts a pick to elements that the rule supplied at construction accepts, and accepts every
 * reference on them.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace ObvaRen.RoofSplit.SplitManager
{
    /// <summary>
    /// Lets the user pick only the elements the rule allows.
    /// </summary>
    public class ElementSelectionFilter : ISelectionFilter
    {
        private readonly Func<Element, bool> _allow;

        public ElementSelectionFilter(Func<Element, bool> allow)
        {
            _allow = allow;
        }

        public bool AllowElement(Element elem)
        {
            return _allow(elem);
        }

        /// <summary>
        /// References such as faces and points are always accepted, so the element rule alone
        /// decides what the user can pick.
        /// </summary>
        public bool AllowReference(Reference reference, XYZ position)
        {
            return true;
        }
    }
}
