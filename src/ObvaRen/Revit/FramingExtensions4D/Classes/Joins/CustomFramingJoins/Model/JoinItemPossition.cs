/*
 * Where a connection places a member; SideCenter, first, is the default.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    public enum JoinItemPossition
    {
        SideCenter,
        Center,
    }
}
