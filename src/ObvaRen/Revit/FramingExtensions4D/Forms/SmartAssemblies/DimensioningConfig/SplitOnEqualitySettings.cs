/*
 * Holds one flag that a bound view can toggle; its setter raises PropertyChanged directly instead
 * of through a helper method.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    using System.ComponentModel;

    /// <summary>
    /// Whether a dimension string is split where its segments are equal.
    /// </summary>
    public class SplitOnEqualitySettings : INotifyPropertyChanged
    {
        private bool _splitDimensionsOnEquality;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool SplitDimensionsOnEquality
        {
            get => _splitDimensionsOnEquality;
            set
            {
                _splitDimensionsOnEquality = value;
                // Fires on every assignment, including one that leaves the value unchanged; with
                // no subscribers the null-conditional skips the call.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SplitDimensionsOnEquality)));
            }
        }
    }
}
