using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// A row of the dimensioning priority list: the kind of item, and whether the row is the one
    /// selected.
    /// </summary>
    public class DimensionPriorityItem : ObservableObject
    {
        private bool _isSelected;

        public DimensionableItemType Item { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }
    }
}
