namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// A connection made of members that the user defines.
    /// </summary>
    public class CustomConnectionBase
    {
        public ConnectionDefinition Definition { get; set; } = new ConnectionDefinition();
    }
}
