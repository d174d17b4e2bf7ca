/*
 * Names the outer or inner side for layout marking naming rules.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules
{
    public enum LayoutMarkingSideEnum
    {
        Outer,
        Inner,
    }
}
