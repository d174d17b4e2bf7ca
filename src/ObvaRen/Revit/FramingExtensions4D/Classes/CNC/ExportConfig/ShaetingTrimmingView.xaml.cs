/*
 * A WPF user control whose whole interface is defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Interaction logic for ShaetingTrimmingView.xaml
    /// </summary>
    public partial class ShaetingTrimmingView : UserControl
    {
        public ShaetingTrimmingView()
        {
            // Builds the control's content from the XAML, so it must run before any element is
            // used.
            InitializeComponent();
        }
    }
}
