namespace ObvaRen.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A named value stored with an element.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
