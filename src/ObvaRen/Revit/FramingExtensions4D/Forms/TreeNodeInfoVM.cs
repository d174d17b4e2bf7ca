/*
 * Holds display data for one tree node: a name, main and preview image resource strings, a
 * visibility flag and a tag, all but the flag set by the constructor.
 */
using System.Windows.Markup;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class TreeNodeInfoVM
    {
        public string PreviewResourceImage
        {
            get => _previewResourceImage;
            set => _previewResourceImage = value;
        }

        /// <summary>
        /// Starts true and the constructor leaves it alone, so a node stays visible until IsVisible
        /// is set.
        /// </summary>
        private bool _isVisible = true;

        public bool IsVisible
        {
            get => _isVisible;
            set => _isVisible = value;
        }

        public string DisplayName
        {
            get => _displayName;
            set => _displayName = value;
        }

        private string _displayName;

        public string ResourceImage
        {
            get => _resourceImage;
            set => _resourceImage = value;
        }

        private string _resourceImage;
        private string _previewResourceImage;


        /// <summary>
        /// The constructor always overwrites this empty default with its tag argument, even when
        /// that argument is null.
        /// </summary>
        public string TAG = "";

        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }
}
