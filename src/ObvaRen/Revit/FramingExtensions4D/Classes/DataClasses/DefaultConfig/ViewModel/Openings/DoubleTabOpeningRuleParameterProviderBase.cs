using System.Collections.Generic;
using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;
using ObvaRen.Revit.FramingExtensions4D.Forms.RP;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening rule row shown over two tabs; some of its parameters hold lists of nested rule
    /// rows.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }

        public string DisplayName { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; }

        public List<RuleParameter> RuleParameters { get; } = new List<RuleParameter>();
    }
}
