/*
 * Restricts interactive Revit picks to stud elements: each filter's AllowElement accepts an
 * element only when it has a category listed in GLOBAL_PARAMETERS.allowedCategoriesInt, is a
 * FamilyInstance, and StudInfo.HasStudInfo reports true for it. Both classes apply the same test
 * and reject every reference pick.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System;
using System.Linq;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Selection
{
    public class StudSelectionFilter : ISelectionFilter
    {
       
        /// <summary>
        /// Checks run in order: null element, missing category, category lookup, type test, then
        /// the stud-data query. Any failing step or any exception returns false, so an element that
        /// throws is just not selectable and the pick goes on.
        /// </summary>
        public virtual bool AllowElement(Element element)
        {
            try
            {
                if (element != null)
                {
                    if (element.Category == null)
                    {
                        return false;
                    }

                    // The category is matched by its integer id, so the allowed list must hold
                    // integer category ids. An empty list rejects every element.
                    if (GLOBAL_PARAMETERS.allowedCategoriesInt.Contains(element.Category.Id.IntegerValue)==false)
                    {
                        return false;
                    }
                    if (element is FamilyInstance)
                    {
                        FamilyInstance e = element as FamilyInstance;
                        try
                        {
                            // An exception from the stud-data query is swallowed here, and the
                            // element counts as not a stud.
                            if (ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.StudInfo.HasStudInfo( e))
                            {
                                return true;
                            }
                        }
                        catch
                        {
                        }

                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returning false rejects every face, edge or point reference, so only whole elements
        /// passing AllowElement can be picked.
        /// </summary>
        public bool AllowReference(Reference refer, XYZ point)
        {
            return false;
        }
    }


    public class CurretToolStudSelectionFilter : ISelectionFilter
    {

        /// <summary>
        /// Same acceptance test as StudSelectionFilter.AllowElement. It is virtual, so a subclass
        /// can override it.
        /// </summary>
        public virtual bool AllowElement(Element element)
        {
            try
            {
                if (element != null)
                {
                    if (element.Category == null)
                    {
                        return false;
                    }

                    if (GLOBAL_PARAMETERS.allowedCategoriesInt.Contains(element.Category.Id.IntegerValue) == false)
                    {
                        return false;
                    }
                    if (element is FamilyInstance)
                    {
                        FamilyInstance e = element as FamilyInstance;
                        try
                        {
                            if (ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.StudInfo.HasStudInfo(e))
                            {
                                return true;
                            }
                        }
                        catch
                        {
                        }

                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Reference picks are rejected here as well.
        /// </summary>
        public bool AllowReference(Reference refer, XYZ point)
        {
            return false;
        }
    }
}
