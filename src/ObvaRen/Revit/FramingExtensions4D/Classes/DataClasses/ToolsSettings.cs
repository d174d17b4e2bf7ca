namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses
{
    public class ToolsSettings
    {
        /// <summary>
        /// Wood members may have their sizes given by formulas.
        /// </summary>
        public bool EnableFormulasForWoodElements { get; set; }
    }
}
