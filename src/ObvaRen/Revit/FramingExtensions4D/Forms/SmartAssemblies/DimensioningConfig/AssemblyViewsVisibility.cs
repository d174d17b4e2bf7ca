/*
 * Holds three independent flags, one per assembly view, each in its own field; every setter
 * reports its change through PropertyChanged, so a bound view redraws as soon as one flag is
 * toggled.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    using System.ComponentModel;

    /// <summary>
    /// In which assembly views (front, side, back) a kind of element is dimensioned.
    /// </summary>
    public class AssemblyViewsVisibility : INotifyPropertyChanged
    {
        /// <summary>
        /// All three flags start false until a setter changes them.
        /// </summary>
        private bool _front;
        private bool _side;
        private bool _back;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Front
        {
            get => _front;
            set
            {
                _front = value;
                // Notifies on every assignment, even one that leaves the value unchanged.
                OnPropertyChanged(nameof(Front));
            }
        }

        public bool Side
        {
            get => _side;
            set
            {
                _side = value;
                OnPropertyChanged(nameof(Side));
            }
        }

        public bool Back
        {
            get => _back;
            set
            {
                _back = value;
                OnPropertyChanged(nameof(Back));
            }
        }

        /// <summary>
        /// With no subscriber the null-conditional skips the call, so setting a flag before binding
        /// does nothing more.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
