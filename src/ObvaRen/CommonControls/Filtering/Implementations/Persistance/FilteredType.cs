namespace ObvaRen.CommonControls.Filtering.Implementations.Persistance
{
    /// <summary>
    /// One family type of a TypesFilter: its element id and its family and type names.
    /// </summary>
    public class FilteredType
    {
        public int Id { get; set; }

        public string FamilyName { get; set; }

        public string TypeName { get; set; }
    }
}
