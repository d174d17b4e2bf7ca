/*
 * A WPF user control with no logic of its own; its XAML defines what it shows.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Interaction logic for SidingNailingView.xaml
    /// </summary>
    public partial class SidingNailingView : UserControl
    {
        public SidingNailingView()
        {
            // Instantiates the elements declared in the XAML and assigns them to their named
            // fields.
            InitializeComponent();
        }
    }
}
