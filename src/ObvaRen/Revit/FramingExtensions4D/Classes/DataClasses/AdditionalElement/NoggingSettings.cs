using ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement
{
    public class NoggingSettings
    {
        /// <summary>
        /// The members a nogging is made of.
        /// </summary>
        public CustomConnectionBase Block { get; set; } = new CustomConnectionBase();
    }
}
