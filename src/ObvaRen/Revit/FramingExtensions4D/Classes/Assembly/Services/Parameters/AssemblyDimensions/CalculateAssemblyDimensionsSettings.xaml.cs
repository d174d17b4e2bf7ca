/*
 * WPF user control that only loads its XAML-defined layout and holds no logic or state of its own.
 */
using System.Windows.Controls;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Assembly.Services.Parameters.AssemblyDimensions
{
    /// <summary>
    /// Interaction logic for CalculateAssemblyDimensionsSettings.xaml
    /// </summary>
    public partial class CalculateAssemblyDimensionsSettings : UserControl
    {
        public CalculateAssemblyDimensionsSettings()
        {
            // Builds the elements declared in the XAML; their named fields stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
