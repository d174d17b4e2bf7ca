/*
 * A WPF user control whose layout and bindings all sit in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Interaction logic for PadsNailingView.xaml
    /// </summary>
    public partial class PadsNailingView : UserControl
    {
        public PadsNailingView()
        {
            // Builds the element tree from the XAML; without this call the control would render
            // empty.
            InitializeComponent();
        }
    }
}
