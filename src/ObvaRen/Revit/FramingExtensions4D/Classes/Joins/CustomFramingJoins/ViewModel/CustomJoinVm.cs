using ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    /// <summary>
    /// A custom join configuration, as one configuration file keeps it.
    /// </summary>
    public class CustomJoinVm
    {
        public CustomConnectionBase Connection { get; set; } = new CustomConnectionBase();
    }
}
