namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// What the dimensions of a single bar in a view measure.
    /// </summary>
    public class RebarSingleBarSettings : RebarViewPlaneSettings
    {
        private bool _putDimensionOnStraigthBarOutsideHostFaces;

        /// <summary>
        /// A straight bar is dimensioned outside the host element's faces.
        /// </summary>
        public bool PutDimensionOnStraigthBarOutsideHostFaces
        {
            get => _putDimensionOnStraigthBarOutsideHostFaces;
            set
            {
                _putDimensionOnStraigthBarOutsideHostFaces = value;
                OnPropertyChanged(nameof(PutDimensionOnStraigthBarOutsideHostFaces));
            }
        }
    }
}
