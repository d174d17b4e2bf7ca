/*
 * A WPF user control with no logic of its own; everything it shows comes from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Interaction logic for NailersMarkingConfigView.xaml
    /// </summary>
    public partial class NailersMarkingConfigView : UserControl
    {
        public NailersMarkingConfigView()
        {
            // Loads the XAML and builds its elements, so named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
