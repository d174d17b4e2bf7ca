namespace ObvaRen.CommonControls.UI.TreeConfiguration.Classes
{
    using System.ComponentModel;
    using ObvaRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
    using ObvaRen.Revit.WPFStyles.ObservableCollections;

    /// <summary>
    /// A node of a tree window: caption, icon and the tabs shown when it is selected.
    /// </summary>
    public class TreeViewNodeProvider : INotifyPropertyChanged
    {
        private string _imageResourceName;
        private object _data;
        private bool _isVisible = true;

        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string DisplayName { get; }

        public string TAG { get; }

        /// <summary>
        /// The tabs of the node, in the order they are shown.
        /// </summary>
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

        /// <summary>
        /// The node icon (a pack URI).
        /// </summary>
        public string ImageResourceName
        {
            get => _imageResourceName;
            set
            {
                _imageResourceName = value;
                OnPropertyChanged(nameof(ImageResourceName));
            }
        }

        /// <summary>
        /// The settings group the node stands for.
        /// </summary>
        public object Data
        {
            get => _data;
            set
            {
                _data = value;
                OnPropertyChanged(nameof(Data));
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

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
