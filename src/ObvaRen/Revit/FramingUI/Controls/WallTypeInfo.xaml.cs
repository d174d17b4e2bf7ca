using System.Windows;
using System.Windows.Controls;
using Ac.Gui.Controls;
using ObvaRen.Utilities.AppDomainUtils;

// ReSharper disable once CheckNamespace
namespace ObvaRen.Revit.FramingUI.Controls
{
    /// <summary>
    /// Interaction logic for WallTypeInfo.xaml
    /// </summary>
    public partial class WallTypeInfo : UserControl
    {
        /// <summary>
        /// Shows the family, type and total thickness of the selected host type; the value labels
        /// are set from its data context.
        /// </summary>
        public WallTypeInfo()
        {
            InitializeComponent();
            
        }
    }
}
