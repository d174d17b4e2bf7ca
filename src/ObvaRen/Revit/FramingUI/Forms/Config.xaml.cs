/*
 * A WPF dialog where each host object type's framing layers are configured against a Revit
 * document. The constructor stores the configuration view model, the optional type to preselect
 * and the document, then sets the form's data context. Loading the form selects a type in the list
 * box, and each selection change points the detail controls at that type's data. Column headers
 * and visibility depend on GLOBAL_STATE.SMART_WALLS. OK persists the view model before closing. A
 * static flag on HostObjectLayerConfigVM is set true once the content is rendered and false when
 * the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Ac.Revit.Framing4D.UI.ViewModels.FrameHostTypes;
using ObvaRen.Revit.FramingExtensions4D.Forms;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D;
using Ac.Gui.Controls;
using ObvaRen.Utilities.AppDomainUtils;

// ReSharper disable once CheckNamespace
namespace ObvaRen.Revit.FramingUI.Forms
{
    public partial class Config
    {
        /// <summary>
        /// XmlIgnore keeps this holder out of XML serialization. The parameterized constructor
        /// fills it with a new holder for the Revit document.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public WPF_DOC_HACk DocHolder
        {
            get => _docHolder;
            set => _docHolder = value;
        }


        /// <summary>
        /// View model behind the whole form. The OK button calls Persist on it.
        /// </summary>
        private FrameHostTypesMegaConfig _configVM;
        /// <summary>
        /// Type to select once the form loads. When it is null, the first list item stays selected.
        /// </summary>
        private HostObjectAttrbutesAndLayerInfo _selectedType = null;
        private WPF_DOC_HACk _docHolder = null;

        public Config()
        {
            InitializeComponent();
            // Binding ApplicationCommands.Help routes its standard F1 gesture to HelpExecuted. The
            // parameterized constructor chains here through this(), so every instance gets this
            // binding.
            var helpBinding = new CommandBinding(ApplicationCommands.Help);
            helpBinding.CanExecute += CanHelpExecute;
            helpBinding.Executed += HelpExecuted;
            CommandBindings.Add(helpBinding);
        }
        
        public void SetTitle(string title)
        {
            Title = title;
        }
        /// <summary>
        /// Each call wraps the document in a new WPF_DOC_HACk. Width is fixed at 1300 after the
        /// bindings are set up.
        /// </summary>
        public Config(Document doc,
                      FrameHostTypesMegaConfig config,
                      HostObjectAttrbutesAndLayerInfo selectedType = null)
            : this()
        {
            
            _selectedType = selectedType;

            _configVM = config;
            // RenameSmartWallsColumn looks up the columns by their translated header.
            DataContext = ConfigVm;
            RenameSmartWallsColumn();
            _docHolder = new WPF_DOC_HACk();
            _docHolder.ProjectDocument = doc;

            Width = 1300;

        }

        public FrameHostTypesMegaConfig ConfigVm
        {
            get => _configVM;
            set => _configVM = value;
        }

        /// <summary>
        /// The source check ignores SelectionChanged events that bubble up from other selectors.
        /// The item is then read from listBox itself. Any exception is swallowed, and the detail
        /// controls keep their previous data.
        /// </summary>
        private void OnListBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.Source is ListBox)
                {
                    if (listBox.SelectedItem is HostObjectAttrbutesAndLayerInfo selItem)
                    {
                        wallTypeInfo1.DataContext = selItem.FrameHostTypeInfo;
                        dataGrid1.ItemsSource = selItem.LayerInfo;
                        checkBoxAllowDecompose.DataContext = selItem;

                        // The decompose checkbox and label are collapsed while smart walls are
                        // off, but nothing here makes them visible again. The rename step reruns
                        // on each selection. A column it already renamed no longer matches its
                        // lookup text, so rerunning only re-collapses the hidden columns.
                        if (!GLOBAL_STATE.SMART_WALLS)
                        {
                            checkBoxAllowDecompose.Visibility = Visibility.Collapsed;
                            labelAllowDecompose.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            RenameSmartWallsColumn();
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// With smart walls on, "Framing Configuration" becomes "Link to Wall Type", and "Frame
        /// Part" and "Split Sheathing by" are collapsed. Otherwise "Create Wall" becomes "Frame".
        /// Matching compares Header.ToString() with the Localization text exactly, so a header
        /// whose text differs is left alone.
        /// </summary>
        private void RenameSmartWallsColumn()
        {
            if (GLOBAL_STATE.SMART_WALLS)
            {
                
                var column = dataGrid1.Columns.FirstOrDefault(x => x.Header != null && x.Header.ToString() == Localization.GetString("captionFramingConfiguration", "Framing Configuration"));
                if (column != null)
                {
                    column.Header = Localization.GetString("globalCaptionLinkToWallType", "Link to Wall Type");
                }

                column = dataGrid1.Columns.FirstOrDefault(x => x.Header != null && x.Header.ToString() == Localization.GetString("captionFramePart","Frame Part"));
                if (column != null)
                {
                    column.Visibility = Visibility.Collapsed;
                }
                column = dataGrid1.Columns.FirstOrDefault(x => x.Header != null && x.Header.ToString() == Localization.GetString("globalCaptionSplitSheathingBy","Split Sheathing by"));
                if (column != null)
                {
                    column.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                var column = dataGrid1.Columns.FirstOrDefault(x => x.Header != null && x.Header.ToString() == Localization.GetString("captionCreateWall", "Create Wall"));
                if (column != null)
                {
                    column.Header = Localization.GetString("globalCaptionFrame","Frame");
                }
            }
            
        }

        /// <summary>
        /// Index 0 is selected first, and a preselected type then replaces it. Each assignment
        /// fires OnListBoxSelectionChanged, which fills the detail controls. Exceptions are
        /// swallowed.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                listBox.SelectedIndex = 0;
                if (_selectedType != null)
                {
                    listBox.SelectedItem = _selectedType;
                }
            }
            catch {}

        }

        /// <summary>
        /// Persist runs before DialogResult is set. Cancel closes without calling it.
        /// </summary>
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            if(ConfigVm != null) ConfigVm.Persist();
            DialogResult = true;
            Close();
        }
        
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void Config_OnClosed(object sender, EventArgs e)
        {
            // The flag is static and shared by every instance, so it reflects whichever window
            // rendered or closed last.
            HostObjectLayerConfigVM.LinkFrameHostFormIsActive = false;
        }

        private void Config_OnContentRendered(object sender, EventArgs e)
        {
            HostObjectLayerConfigVM.LinkFrameHostFormIsActive = true;
        }

        private void CanHelpExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void HelpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The URL comes from ConfigAppDomain.GetHelpUrl, and HttpLinkLauncher opens it.
            HttpLinkLauncher.OpenLink(ConfigAppDomain.GetHelpUrl(@""));
        }
    }
}
