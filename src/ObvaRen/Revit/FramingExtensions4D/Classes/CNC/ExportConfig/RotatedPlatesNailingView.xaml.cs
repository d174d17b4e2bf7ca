/*
 * A WPF user control with no logic of its own; all content and behavior come from the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Interaction logic for RotatedPlatesNailingView.xaml
    /// </summary>
    public partial class RotatedPlatesNailingView : UserControl
    {
        public RotatedPlatesNailingView()
        {
            // Loads the markup and connects any named elements and event handlers it declares.
            InitializeComponent();
        }
    }
}
