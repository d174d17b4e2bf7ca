/*
 * Represents one template-file entry in a configuration list that WPF can bind to and that can be
 * saved as XML; Title and Browse are left out of the XML. Browse opens a file dialog that starts
 * at the current path. The chosen path is stored only if no validator is set or the validator
 * accepts it, and any exception while browsing leaves FullPath unchanged.
 */
using ObvaRen.Revit.WPFStyles.Base;
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Xml.Serialization;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    public class ConfigureRevitTemplateFilesConfigItem : INotifyPropertyChanged
    {
        private string _fullPath = "";
        /// <summary>
        /// Optional and set through SetPathValidator; while it is null, every non-null path is
        /// accepted.
        /// </summary>
        private Func<string, bool> _validator;
        public string FullPath
        {
            get { return _fullPath; }
            set
            {
                _fullPath = value;
                OnPropertyChanged(nameof(FullPath));
            }
        }
        /// <summary>
        /// Auto-property, so changing it raises no PropertyChanged.
        /// </summary>
        public bool IsSelected { get; set; }

        [XmlIgnore]
        public string Title { get; set; }

        [XmlIgnore]
        public ICommand Browse
        {
            get
            {
                // Built on first access and then reused; it can always execute.
                return _browse ?? (_browse = new RelayCommandWithRS((param) => BrowseForFile(), (param) => true));
            }
            set { _browse = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Copies the delegate so that a handler removed after the null check cannot cause a
            // null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        private ICommand _browse;

        private void BrowseForFile()
        {
            try
            {
                string path = FileBrowseUtils.BrowseForFile(FullPath);
                // A null result leaves FullPath unchanged.
                if (path != null)
                    if (_validator != null)
                    {
                        if (_validator(path))
                            FullPath = path;
                    }
                    else
                        FullPath = path;
            }
            catch
            {
            }
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor.
        /// </summary>
        public ConfigureRevitTemplateFilesConfigItem() { }

        public void SetPathValidator(Func<string, bool> validator)
        {
            _validator = validator;
        }
    }
}
