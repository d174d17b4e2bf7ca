/*
 * Holds a fixed old name, an editable new name and an overwrite flag, raising change notifications
 * when the editable values are set so that bound views can follow them.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses
{
    public class ConfigurationNaming : Forms.SmartAssemblies.BaseUI.ObservableObject
    {
        private bool? _oldConfigExist;

        private bool _overwriteExisting;

        private string _newName;

        /// <summary>
        /// Leaves NewName null; the NewName setter still raises its change notification.
        /// </summary>
        public ConfigurationNaming(string oldName) : this(oldName, null) { }

        public ConfigurationNaming(string oldName, string newName)
        {
            OldName = oldName;
            NewName = newName;
        }

        /// <summary>
        /// Set only by the constructors and raises no notification, so it stays fixed.
        /// </summary>
        public string OldName { get; private set; }

        public string NewName
        {
            get => _newName;
            set
            {
                _newName = value;
                OnPropertyChanged(nameof(NewName));
            }
        }
        
        public bool OverwriteExisting
        {
            get => _overwriteExisting;
            set
            {
                _overwriteExisting = value;
                OnPropertyChanged(nameof(OverwriteExisting));
            }
        }
    }
}
