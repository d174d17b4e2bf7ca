namespace ObvaRen.Revit.FramingExtensions4D.NewFolder
{
    /// <summary>
    /// A layer's material as it can be stored: its element id and its name.
    /// </summary>
    public class PersistableMaterial
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
