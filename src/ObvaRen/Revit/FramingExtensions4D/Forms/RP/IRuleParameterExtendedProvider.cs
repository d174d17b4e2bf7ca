using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One rule row of a framing-tree tab.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }

        string DisplayName { get; set; }

        /// <summary>
        /// The caption of the row's group, shown when its stud type gives no name.
        /// </summary>
        string GroupName { get; }

        /// <summary>
        /// The kind of member the row configures.
        /// </summary>
        StudType StudsType { get; }
    }
}
