/*
 * WPF user control that shows the stud mark parameters of a mark configuration in a grid.
 */
using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ObvaRen.Revit.FramingExtensions4D.Forms {
    /// <summary>
    /// ElementMarkControl.xaml 的交互逻辑
    /// </summary>
    public partial class ElementMarkControl : UserControl {
        public ElementMarkControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent first, so dataGrid1
        /// exists before its ItemsSource is set.
        /// </summary>
        public ElementMarkControl(MarkConfig markConf) : this() {
            dataGrid1.ItemsSource = markConf.StudsMarkParameters;
        }
    }
}
