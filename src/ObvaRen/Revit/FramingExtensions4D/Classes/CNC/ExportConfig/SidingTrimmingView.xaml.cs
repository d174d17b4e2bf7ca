/*
 * A WPF user control whose content and bindings all live in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Interaction logic for SidingTrimmingView.xaml
    /// </summary>
    public partial class SidingTrimmingView : UserControl
    {
        public SidingTrimmingView()
        {
            // Loads the XAML so the control shows its declared elements instead of an empty
            // surface.
            InitializeComponent();
        }
    }
}
