namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// The stud settings of the old configurations, before custom connections.
    /// </summary>
    public class VerticalStudsFrameInfo
    {
        public bool Rotate180 { get; set; }

        /// <summary>
        /// The studs take their depth from the host's core layers.
        /// </summary>
        public bool UseCoreData { get; set; }

        public CommonTypeInfoBase StudFamilyType { get; set; }
    }
}
