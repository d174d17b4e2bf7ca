using System.ComponentModel;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules
{
    /// <summary>
    /// A marking rule, saved and loaded with XmlSerializer.
    /// </summary>
    public class NamingRule : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
