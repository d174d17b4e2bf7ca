namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// Where and how many members of one kind a connection places.
    /// </summary>
    public class JoinItemDefinition
    {
        public JoinItemPossition Position { get; set; }

        public int Count { get; set; } = 1;

        public bool Rotate180 { get; set; }

        /// <summary>
        /// The members take their depth from the host layer.
        /// </summary>
        public bool DepthByLayer { get; set; }
    }
}
