namespace ObvaRen.CommonControls.UI.TreeConfiguration.Classes
{
    using System.ComponentModel;
    using ObvaRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

    /// <summary>
    /// A tab of a tree-window node. Every setter notifies, so pictures changed after the view is
    /// bound show at once.
    /// </summary>
    public class TreeViewTabProviderBase : ITreeViewTabProvider, INotifyPropertyChanged
    {
        private string _tag;
        private string _displayName;
        private string _groupBoxDisplayName;
        private string _tabOutterImage;
        private string _tabInnerImage;
        private object _data;
        private bool _isVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The key of the content template that shows this tab.
        /// </summary>
        public string TAG
        {
            get => _tag;
            set => Set(ref _tag, value, nameof(TAG));
        }

        /// <summary>
        /// The tab header.
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            set => Set(ref _displayName, value, nameof(DisplayName));
        }

        /// <summary>
        /// The header of the group box around the tab content.
        /// </summary>
        public string GroupBoxDisplayName
        {
            get => _groupBoxDisplayName;
            set => Set(ref _groupBoxDisplayName, value, nameof(GroupBoxDisplayName));
        }

        /// <summary>
        /// The side picture: a pack URI or a relative path.
        /// </summary>
        public string TabOutterImage
        {
            get => _tabOutterImage;
            set => Set(ref _tabOutterImage, value, nameof(TabOutterImage));
        }

        /// <summary>
        /// The preview picture: a pack URI or a relative path.
        /// </summary>
        public string TabInnerImage
        {
            get => _tabInnerImage;
            set => Set(ref _tabInnerImage, value, nameof(TabInnerImage));
        }

        /// <summary>
        /// The settings object the tab content edits (its DataContext).
        /// </summary>
        public object Data
        {
            get => _data;
            set => Set(ref _data, value, nameof(Data));
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => Set(ref _isVisible, value, nameof(IsVisible));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Set<TValue>(ref TValue field, TValue value, string propertyName)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
