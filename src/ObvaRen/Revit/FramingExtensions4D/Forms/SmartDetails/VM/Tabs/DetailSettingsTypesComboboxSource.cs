/*
 * Holds two lists of element entries for combo boxes and raises PropertyChanged whenever either
 * list is replaced, so bound views reload their items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class DetailSettingsTypesComboboxSource : INotifyPropertyChanged
    {
        private List<ElementAndIdAndName> _allStructuralTypes = new List<ElementAndIdAndName>();
        /// <summary>
        /// XmlIgnore keeps this list, and LineBasedTypes below, out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public List<ElementAndIdAndName> AllStructuralTypes
        {
            get { return _allStructuralTypes; }
            set
            {
                _allStructuralTypes = value;
                // Only replacing the whole list raises the event; adding to or removing from the
                // current list does not notify.
                OnPropertyChanged();
            }
        }
        private List<ElementAndIdAndName> _lineBasedTypes = new List<ElementAndIdAndName>();
        [XmlIgnore]
        public List<ElementAndIdAndName> LineBasedTypes
        {
            get { return _lineBasedTypes; }
            set
            {
                _lineBasedTypes = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters pass no argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
