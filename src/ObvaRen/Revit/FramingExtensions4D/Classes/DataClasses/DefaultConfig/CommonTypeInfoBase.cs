namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// A family type by its id and its family and type names.
    /// </summary>
    public class CommonTypeInfoBase
    {
        public int Id { get; set; }

        public string FamilyName { get; set; }

        public string TypeName { get; set; }
    }
}
