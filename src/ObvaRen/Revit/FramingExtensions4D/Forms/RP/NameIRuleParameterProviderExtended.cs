using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.BaseUI;
using ObvaRen.Revit.WPFStyles.ObservableCollections;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A tab of the framing configuration tree: its caption, icon and visibility, and its rule
    /// rows. Caption, icon and visibility notify, so the tree follows them once shown.
    /// </summary>
    public class NameIRuleParameterProviderExtended : ObservableObject
    {
        private string _name;
        private string _imageResourceName;
        private bool _isVisible = true;

        public string TAG { get; set; }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string ImageResourceName
        {
            get => _imageResourceName;
            set
            {
                _imageResourceName = value;
                OnPropertyChanged(nameof(ImageResourceName));
            }
        }

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
    }
}
