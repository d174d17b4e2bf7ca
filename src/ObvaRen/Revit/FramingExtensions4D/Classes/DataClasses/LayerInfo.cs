namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses
{
    public class LayerInfo
    {
        /// <summary>
        /// The host layer the frame is made for.
        /// </summary>
        public LayerItem MainLayer { get; set; } = new LayerItem();
    }
}
