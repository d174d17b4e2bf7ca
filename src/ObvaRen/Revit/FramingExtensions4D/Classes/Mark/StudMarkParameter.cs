namespace ObvaRen.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// One part of a stud's mark: the value of a parameter, after a prefix.
    /// </summary>
    public class StudMarkParameter
    {
        public string ParameterName { get; set; }

        public string Prefix { get; set; }
    }
}
