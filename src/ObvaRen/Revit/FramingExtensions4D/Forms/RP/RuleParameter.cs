namespace ObvaRen.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One parameter of a rule row. Its value may itself be a list of nested rule rows.
    /// </summary>
    public class RuleParameter
    {
        public object ValueObject { get; set; }
    }
}
