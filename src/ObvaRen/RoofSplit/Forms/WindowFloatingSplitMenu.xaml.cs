/*
 * Builds a floating command window for roof and panel splitting and routes each command to the
 * RoofSplitManager passed to the constructor. The constructor fills ManagerMenuItems with
 * localized WPF menu items, each wired to a Click handler, and then makes the window its own
 * DataContext. Most commands take a two-step path: the Click method disables listViewCommands and
 * hands a closure to the manager's TaskExecutor. The matching _Task method then opens a
 * transaction named after the clicked item's header, runs one manager operation, commits and
 * re-enables the list. Apart from the manager, the only state the handlers share is
 * showOffsetSettingForm, which the offset split uses to retry with different input.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace ObvaRen.RoofSplit.Forms
{
    public partial class WindowFloatingSplitMenu : Window
    {
        /// <summary>
        /// Set to true as the very last step of InitMenuItems, after every group and separator has
        /// been added to ManagerMenuItems.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Assigned before InitializeComponent and never replaced afterwards. Every handler below
        /// dereferences it, so it must be non-null by the time any menu item can be clicked.
        /// </summary>
        private SplitManager.RoofSplitManager _splitManager;

        /// <summary>
        /// Read-only exposure of the manager. There is no setter, so code outside this class cannot
        /// swap the manager that the handlers use.
        /// </summary>
        public SplitManager.RoofSplitManager SplitManager { get => _splitManager; }

        public List<System.Windows.Controls.Control> ManagerMenuItems { get => _managerMenuItems; set => _managerMenuItems = value; }

        public String ModelessDomainName = "";
        /// <summary>
        /// Initialised at declaration so that InitMenuItems can Add to it straight away. Note that
        /// the public setter replaces the whole list, including the separators and wiring built in
        /// the constructor.
        /// </summary>
        private List<System.Windows.Controls.Control> _managerMenuItems = new List<Control>();
        /// <summary>
        /// Starts true and is passed to SplitPanelByFirstToSecondWithOffset. The offset task sets
        /// it to false after a failed run and retries, then back to true after a successful one, so
        /// only the first attempt of a series gets true.
        /// </summary>
        private bool showOffsetSettingForm = true;

        /// <summary>
        /// Internal, so only code in the same assembly can create the window; the manager it
        /// receives is stored before anything else uses it.
        /// </summary>
        internal WindowFloatingSplitMenu(SplitManager.RoofSplitManager manager)
        {
            // The instance is discarded at once, so only its constructor's effects matter. Because
            // it runs before InitializeComponent, whatever it sets up is in place before the XAML
            // is loaded; moving it later changes that order.
            new ObvaRen.Revit.WPFStyles.WpfStylesHack();

            _splitManager = manager;
            // Must precede InitMenuItems: the width binding there uses listViewCommands as its
            // Source, and that field is only filled in by InitializeComponent.
            InitializeComponent();

            InitMenuItems();

            // Set after InitMenuItems so that any binding resolved against the window already
            // finds ManagerMenuItems fully populated, since the list itself cannot announce later
            // additions.
            this.DataContext = this;

            // The caption comes from the same localization lookup as the menu headers, under the
            // key cFloatingMenu.
            Title = Ac.Mui.Localization.GetString("cFloatingMenu");
            // Worked example: when Language is exactly "fr" the width is 450 + 40 = 490, and for
            // every other value it is 340. The comparison is an ordinal string match, so "FR" or
            // "fr-FR" would get 340.
            Width = Ac.Mui.Localization.Language == "fr" ? 450 + 40 : 340;
        }

        private void InitMenuItems()
        {
            System.Windows.Data.Binding actualWidthBinding = new Binding("ActualWidth");
            // OneWay because ActualWidth is a read-only property that can only flow from the list
            // into each item's Width, never back.
            actualWidthBinding.Mode = BindingMode.OneWay;
            // An explicit Source makes the binding independent of DataContext, which matters
            // because the constructor sets DataContext only after this method returns.
            actualWidthBinding.Source = this.listViewCommands;
            // The list's ActualWidth passes through this converter before it becomes each item's
            // Width, so the item width is whatever ActualWidthCalculate derives from the list
            // width, and it follows the list as it resizes.
            actualWidthBinding.Converter = new Revit.WPFStyles.Converters.ActualWidthCalculate();

            // Every item is built the same way: Name, Header and tooltip title all use the same
            // localization key, the tooltip body uses key + "ToolTip", and the padding is negative
            // horizontally. WPF rejects a Name that is not a valid identifier, so keys used here
            // must stay identifier-shaped.
            System.Windows.Controls.MenuItem miSplitRoofSettings = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitRoofSettings",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitRoofSettings"),
                Ac.Mui.Localization.GetString("cSplitRoofSettingsToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitRoofSettings"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            // The binding is applied after the object initializer because SetBinding is a method
            // call, not a settable property.
            miSplitRoofSettings.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            // Click is a RoutedEventHandler, yet the handlers take EventArgs. This compiles
            // through delegate parameter contravariance, because RoutedEventArgs derives from
            // EventArgs.
            miSplitRoofSettings.Click += cSplitRoofSettings_Click;

            // Built second, but displayed after miSplitRoofSide. Display order comes only from the
            // Add calls further down, not from the order in which items are constructed.
            System.Windows.Controls.MenuItem miSplitRoof = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitRoof",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitRoof"),
                Ac.Mui.Localization.GetString("cSplitRoofToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitRoof"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitRoof.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitRoof.Click += cSplitRoof_Click;

            System.Windows.Controls.MenuItem miSplitRoofSide = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitRoofSide",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitRoofSide"),
                Ac.Mui.Localization.GetString("cSplitRoofSideToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitRoofSide"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitRoofSide.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitRoofSide.Click += cSplitRoofSide_Click;

            // Like miSplitRoofSettings, this item opens a settings view directly rather than going
            // through TaskExecutor and a transaction.
            System.Windows.Controls.MenuItem miSplitPanelSettings = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitPanelSettings",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitPanelSettings"),
                Ac.Mui.Localization.GetString("cSplitPanelSettingsToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitPanelSettings"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitPanelSettings.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitPanelSettings.Click += cSplitPanelSettings_Click;

            System.Windows.Controls.MenuItem miSplitRoofBySegments = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitRoofBySegments",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitRoofBySegments"),
                Ac.Mui.Localization.GetString("cSplitRoofBySegmentsToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitRoofBySegments"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitRoofBySegments.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitRoofBySegments.Click += cSplitRoofBySegments_Click;

            System.Windows.Controls.MenuItem miSplitRoofFaceBySegments = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitRoofFaceBySegments",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitRoofFaceBySegments"),
                Ac.Mui.Localization.GetString("cSplitRoofFaceBySegmentsToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitRoofFaceBySegments"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitRoofFaceBySegments.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitRoofFaceBySegments.Click += cSplitRoofFaceBySegments_Click;

            System.Windows.Controls.MenuItem miUpdateSplitRoofBySegments = new System.Windows.Controls.MenuItem
            {
                Name = "cUpdateSplitRoofBySegments",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cUpdateSplitRoofBySegments"),
                Ac.Mui.Localization.GetString("cUpdateSplitRoofBySegmentsToolTip")),
                Header = Ac.Mui.Localization.GetString("cUpdateSplitRoofBySegments"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miUpdateSplitRoofBySegments.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miUpdateSplitRoofBySegments.Click += cUpdateSplitRoofBySegments_Click;

            System.Windows.Controls.MenuItem miUpdateSplitRoofFaceBySegments = new System.Windows.Controls.MenuItem
            {
                Name = "cUpdateSplitRoofFaceBySegments",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cUpdateSplitRoofFaceBySegments"),
                Ac.Mui.Localization.GetString("cUpdateSplitRoofFaceBySegmentsToolTip")),
                Header = Ac.Mui.Localization.GetString("cUpdateSplitRoofFaceBySegments"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miUpdateSplitRoofFaceBySegments.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miUpdateSplitRoofFaceBySegments.Click += cUpdateSplitRoofFaceBySegments_Click;

            System.Windows.Controls.MenuItem miModifyRoofSidePanelsLayout = new System.Windows.Controls.MenuItem
            {
                Name = "cModifyRoofSidePanelsLayout",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cModifyRoofSidePanelsLayout"),
                Ac.Mui.Localization.GetString("cModifyRoofSidePanelsLayoutToolTip")),
                Header = Ac.Mui.Localization.GetString("cModifyRoofSidePanelsLayout"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miModifyRoofSidePanelsLayout.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miModifyRoofSidePanelsLayout.Click += cModifyRoofSidePanelsLayout_Click;

            System.Windows.Controls.MenuItem miSplitPanelByMiddle = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitPanelByMiddle",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitPanelByMiddle"),
                Ac.Mui.Localization.GetString("cSplitPanelByMiddleToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitPanelByMiddle"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitPanelByMiddle.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitPanelByMiddle.Click += cSplitPanelByMiddle_Click;

            System.Windows.Controls.MenuItem miSplitPanelByMaximalSpacing = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitPanelByMaximalSpacing",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitPanelByMaximalSpacing"),
                Ac.Mui.Localization.GetString("cSplitPanelByMaximalSpacingToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitPanelByMaximalSpacing"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitPanelByMaximalSpacing.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitPanelByMaximalSpacing.Click += cSplitPanelByMaximalSpacing_Click;

            // Each of the panel split items from here on maps to a SplitBy value in its Click
            // handler; the two first-to-second items use their own task methods instead.
            System.Windows.Controls.MenuItem miSplitPanelByArrayFromMiddle = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitPanelByArrayFromMiddle",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitPanelByArrayFromMiddle"),
                Ac.Mui.Localization.GetString("cSplitPanelByArrayFromMiddleToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitPanelByArrayFromMiddle"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitPanelByArrayFromMiddle.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitPanelByArrayFromMiddle.Click += cSplitPanelByArrayFromMiddle_Click;

            System.Windows.Controls.MenuItem miSplitPanelByMiddleAndArray = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitPanelByMiddleAndArray",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitPanelByMiddleAndArray"),
                Ac.Mui.Localization.GetString("cSplitPanelByMiddleAndArrayToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitPanelByMiddleAndArray"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitPanelByMiddleAndArray.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitPanelByMiddleAndArray.Click += cSplitPanelByMiddleAndArray_Click;

            System.Windows.Controls.MenuItem miSplitPanelByFirstToSecondWithOffset = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitPanelByFirstToSecondWithOffset",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitPanelByFirstToSecondWithOffset"),
                Ac.Mui.Localization.GetString("cSplitPanelByFirstToSecondWithOffsetToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitPanelByFirstToSecondWithOffset"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitPanelByFirstToSecondWithOffset.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitPanelByFirstToSecondWithOffset.Click += cSplitPanelByFirstToSecondWithOffset_Click;

            System.Windows.Controls.MenuItem miSplitPanelByFirstToSecond = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitPanelByFirstToSecond",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitPanelByFirstToSecond"),
                Ac.Mui.Localization.GetString("cSplitPanelByFirstToSecondToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitPanelByFirstToSecond"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitPanelByFirstToSecond.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitPanelByFirstToSecond.Click += cSplitPanelByFirstToSecond_Click;

            System.Windows.Controls.MenuItem miSplitPanelFromBothEnds = new System.Windows.Controls.MenuItem
            {
                Name = "cSplitPanelFromBothEnds",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cSplitPanelFromBothEnds"),
                Ac.Mui.Localization.GetString("cSplitPanelFromBothEndsToolTip")),
                Header = Ac.Mui.Localization.GetString("cSplitPanelFromBothEnds"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miSplitPanelFromBothEnds.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miSplitPanelFromBothEnds.Click += cSplitPanelFromBothEnds_Click;

            System.Windows.Controls.MenuItem miJoinPanels = new System.Windows.Controls.MenuItem
            {
                Name = "cJoinPanels",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cJoinPanels"),
                Ac.Mui.Localization.GetString("cJoinPanelsToolTip")),
                Header = Ac.Mui.Localization.GetString("cJoinPanels"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miJoinPanels.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miJoinPanels.Click += cJoinPanels_Click;

            // The tooltip body key here is cAllignSplitOneByOneToolTip rather than header key +
            // "ToolTip", so both differently named resource entries must exist for this item.
            System.Windows.Controls.MenuItem miAllignOneByOne = new System.Windows.Controls.MenuItem
            {
                Name = "cAllignOneByOne",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cAllignOneByOne"),
                Ac.Mui.Localization.GetString("cAllignSplitOneByOneToolTip")),
                Header = Ac.Mui.Localization.GetString("cAllignOneByOne"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miAllignOneByOne.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miAllignOneByOne.Click += cAllignSplitOneByOne_Click;

            System.Windows.Controls.MenuItem miAllignSplitByOne = new System.Windows.Controls.MenuItem
            {
                Name = "cAllignSplitByOne",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cAllignSplitByOne"),
                Ac.Mui.Localization.GetString("cAllignSplitByOneToolTip")),
                Header = Ac.Mui.Localization.GetString("cAllignSplitByOne"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miAllignSplitByOne.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miAllignSplitByOne.Click += cAllignSplitByOne_Click;

            System.Windows.Controls.MenuItem miAllignSplitsByTwo = new System.Windows.Controls.MenuItem
            {
                Name = "cAllignSplitsByTwo",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cAllignSplitsByTwo"),
                Ac.Mui.Localization.GetString("cAllignSplitsByTwoToolTip")),
                Header = Ac.Mui.Localization.GetString("cAllignSplitsByTwo"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miAllignSplitsByTwo.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miAllignSplitsByTwo.Click += cAllignSplitsByTwo_Click;

            System.Windows.Controls.MenuItem miDeleteLayoutFromMainPanel = new System.Windows.Controls.MenuItem
            {
                Name = "cDeleteLayoutFromMainPanel",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cDeleteLayoutFromMainPanel"),
                Ac.Mui.Localization.GetString("cDeleteLayoutFromMainPanelToolTip")),
                Header = Ac.Mui.Localization.GetString("cDeleteLayoutFromMainPanel"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miDeleteLayoutFromMainPanel.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miDeleteLayoutFromMainPanel.Click += cDeleteLayoutFromMainPanel_Click;

            System.Windows.Controls.MenuItem miDeleteLayoutFromSide = new System.Windows.Controls.MenuItem
            {
                Name = "cDeleteLayoutFromSide",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cDeleteLayoutFromSide"),
                Ac.Mui.Localization.GetString("cDeleteLayoutFromSideToolTip")),
                Header = Ac.Mui.Localization.GetString("cDeleteLayoutFromSide"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miDeleteLayoutFromSide.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miDeleteLayoutFromSide.Click += cDeleteLayoutFromSide_Click;

            System.Windows.Controls.MenuItem miDeleteLayoutFromRoof = new System.Windows.Controls.MenuItem
            {
                Name = "cDeleteLayoutFromRoof",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cDeleteLayoutFromRoof"),
                Ac.Mui.Localization.GetString("cDeleteLayoutFromRoofToolTip")),
                Header = Ac.Mui.Localization.GetString("cDeleteLayoutFromRoof"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miDeleteLayoutFromRoof.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miDeleteLayoutFromRoof.Click += cDeleteLayoutFromRoof_Click;

            // The create and delete-all items below run tasks that never call
            // CreateLineStylesForDesigner. DeleteLayoutFromSide and DeleteLayoutFromRoof also skip
            // that call.
            System.Windows.Controls.MenuItem miCreateAllSidePanels = new System.Windows.Controls.MenuItem
            {
                Name = "cCreateAllSidePanels",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cCreateAllSidePanels"),
                Ac.Mui.Localization.GetString("cCreateAllSidePanelsToolTip")),
                Header = Ac.Mui.Localization.GetString("cCreateAllSidePanels"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miCreateAllSidePanels.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miCreateAllSidePanels.Click += cCreateAllSidePanels_Click;

            System.Windows.Controls.MenuItem miCreateAllRoofPanels = new System.Windows.Controls.MenuItem
            {
                Name = "cCreateAllRoofPanels",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cCreateAllRoofPanels"),
                Ac.Mui.Localization.GetString("cCreateAllRoofPanelsToolTip")),
                Header = Ac.Mui.Localization.GetString("cCreateAllRoofPanels"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miCreateAllRoofPanels.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miCreateAllRoofPanels.Click += cCreateAllRoofPanels_Click;

            System.Windows.Controls.MenuItem miDeleteAllSidePanels = new System.Windows.Controls.MenuItem
            {
                Name = "cDeleteAllSidePanels",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cDeleteAllSidePanels"),
                Ac.Mui.Localization.GetString("cDeleteAllSidePanelsToolTip")),
                Header = Ac.Mui.Localization.GetString("cDeleteAllSidePanels"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miDeleteAllSidePanels.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miDeleteAllSidePanels.Click += cDeleteAllSidePanels_Click;

            System.Windows.Controls.MenuItem miDeleteAllRoofPanels = new System.Windows.Controls.MenuItem
            {
                Name = "cDeleteAllRoofPanels",
                ToolTip = new Revit.WPFStyles.Controls.CustomTooltip(Ac.Mui.Localization.GetString("cDeleteAllRoofPanels"),
                Ac.Mui.Localization.GetString("cDeleteAllRoofPanelsToolTip")),
                Header = Ac.Mui.Localization.GetString("cDeleteAllRoofPanels"),
                Padding = new Thickness(-20, 3, -45, 3)
            };
            miDeleteAllRoofPanels.SetBinding(MenuItem.WidthProperty, actualWidthBinding);
            miDeleteAllRoofPanels.Click += cDeleteAllRoofPanels_Click;


            // ManagerMenuItems ends up with 22 menu items in eight groups, each group preceded by
            // a Separator, including the first one. The list order is the display order.
            ManagerMenuItems.Add(new System.Windows.Controls.Separator());
            ManagerMenuItems.Add(miSplitRoofSettings);
            // The side split is listed before the whole-roof split, the reverse of their
            // construction order.
            ManagerMenuItems.Add(miSplitRoofSide);
            ManagerMenuItems.Add(miSplitRoof);


            ManagerMenuItems.Add(new System.Windows.Controls.Separator());
            ManagerMenuItems.Add(miSplitPanelSettings);
            // The same pattern holds here: the per-face segment split comes before the whole-roof
            // segment split, and the update pair below follows the same face-first order.
            ManagerMenuItems.Add(miSplitRoofFaceBySegments);
            ManagerMenuItems.Add(miSplitRoofBySegments);

            ManagerMenuItems.Add(new System.Windows.Controls.Separator());
            ManagerMenuItems.Add(miUpdateSplitRoofFaceBySegments);
            ManagerMenuItems.Add(miUpdateSplitRoofBySegments);

            ManagerMenuItems.Add(new System.Windows.Controls.Separator());
            ManagerMenuItems.Add(miModifyRoofSidePanelsLayout);

            ManagerMenuItems.Add(new System.Windows.Controls.Separator());
            // Only the split-by-one and by-two alignment items are listed in this group.
            ManagerMenuItems.Add(miAllignSplitByOne);
            ManagerMenuItems.Add(miAllignSplitsByTwo);

            ManagerMenuItems.Add(new System.Windows.Controls.Separator());
            ManagerMenuItems.Add(miDeleteLayoutFromMainPanel);
            ManagerMenuItems.Add(miDeleteLayoutFromSide);
            ManagerMenuItems.Add(miDeleteLayoutFromRoof);

            ManagerMenuItems.Add(new System.Windows.Controls.Separator());
            // Seven panel split variants in a single group: five go through
            // cSplitPanelToPanels_Task with different SplitBy values, and two have dedicated
            // tasks.
            ManagerMenuItems.Add(miSplitPanelByMiddle);
            ManagerMenuItems.Add(miSplitPanelByMaximalSpacing);
            ManagerMenuItems.Add(miSplitPanelByArrayFromMiddle);
            ManagerMenuItems.Add(miSplitPanelByMiddleAndArray);
            ManagerMenuItems.Add(miSplitPanelByFirstToSecondWithOffset);
            ManagerMenuItems.Add(miSplitPanelByFirstToSecond);
            ManagerMenuItems.Add(miSplitPanelFromBothEnds);

            ManagerMenuItems.Add(new System.Windows.Controls.Separator());
            ManagerMenuItems.Add(miJoinPanels);

            // Reached only if every item above was built, so the flag is true only after a
            // complete, normal initialisation.
            _loaded = true;
        }

        /// <summary>
        /// Runs directly in the click: no TaskExecutor, no transaction, and listViewCommands stays
        /// enabled while the settings are open.
        /// </summary>
        public void cSplitRoofSettings_Click(object sender, EventArgs e)
        {
            _splitManager.OpenSplitRoofSettings();
        }

        public void cSplitPanelSettings_Click(object sender, EventArgs e)
        {
            _splitManager.OpenSplitPanelSettings();
        }

        /// <summary>
        /// The list is disabled before the work is queued, so the user cannot start another command
        /// while this one is pending. The matching task re-enables it when it finishes.
        /// </summary>
        public void cSplitRoof_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            // The closure captures sender and e. The task reads the menu item's Header later,
            // whenever TaskExecutor actually runs it, not at click time.
            this._splitManager.TaskExecutor.Execute(() => cSplitRoof_Task(sender, e));
        }

        private void cSplitRoof_Task(object sender, EventArgs e)
        {
            // The clicked item's localized header becomes the transaction name. This requires
            // sender to be a MenuItem with a non-null Header; any other sender makes the cast
            // yield null and the call throw.
            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            // Line styles are created inside the same transaction, before the split runs. That
            // makes them available to the split, and they are committed in the same call as the
            // split's changes.
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // SplitRoof's return is treated as an error flag and negated, so CommitTransaction
            // gets true only when the split reports no error. The options are read from
            // GLOBAL_SETTINGS on every run, so changes made there take effect on the next click.
            _splitManager.DocH.CommitTransaction(!_splitManager.SplitRoof(ObvaRen.SplitExtentions.Enums.SplitType.WORK_POINT_SPLIT,
                    new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                        Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            // Re-enabled only after the commit call returns, which pairs with the disable in
            // cSplitRoof_Click.
            this.listViewCommands.IsEnabled = true;

        }

        public void cSplitRoofBySegments_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitRoofBySegments_Task(sender, e));
        }

        /// <summary>
        /// The same flow as cSplitRoof_Task, but with BY_ROOF_SEGMENTS instead of WORK_POINT_SPLIT.
        /// </summary>
        private void cSplitRoofBySegments_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            _splitManager.DocH.CommitTransaction(!_splitManager.SplitRoof(
                 ObvaRen.SplitExtentions.Enums.SplitType.BY_ROOF_SEGMENTS,
                    new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                        Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            this.listViewCommands.IsEnabled = true;
        }

        public void cSplitRoofSide_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitRoofSide_Task(sender, e));
        }

        /// <summary>
        /// SplitRoofByFace is the per-face counterpart of SplitRoof. The four split tasks cover
        /// SplitRoof and SplitRoofByFace, each with WORK_POINT_SPLIT and BY_ROOF_SEGMENTS.
        /// </summary>
        private void cSplitRoofSide_Task(object sender, EventArgs e)
        {
            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // WORK_POINT_SPLIT applied through SplitRoofByFace; the commit rule is the same as in
            // the roof split: commit true only when the call returns false.
            _splitManager.DocH.CommitTransaction(!_splitManager.SplitRoofByFace(ObvaRen.SplitExtentions.Enums.SplitType.WORK_POINT_SPLIT,
                    new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                        Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            this.listViewCommands.IsEnabled = true;
        }

        public void cSplitRoofFaceBySegments_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitRoofFaceBySegments_Task(sender, e));
        }

        /// <summary>
        /// Per-face split by roof segments, with the same transaction, line-style and commit steps
        /// as the other split tasks.
        /// </summary>
        private void cSplitRoofFaceBySegments_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            _splitManager.DocH.CommitTransaction(!_splitManager.SplitRoofByFace(
                 ObvaRen.SplitExtentions.Enums.SplitType.BY_ROOF_SEGMENTS,
                    new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                        Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            this.listViewCommands.IsEnabled = true;
        }

        public void cUpdateSplitRoofBySegments_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cUpdateSplitRoofBySegments_Task(sender, e));
        }

        /// <summary>
        /// Update runs always pass BY_ROOF_SEGMENTS; no update command uses WORK_POINT_SPLIT.
        /// </summary>
        private void cUpdateSplitRoofBySegments_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // UpdateSplitRoof gets freshly built options, so an update uses the current global
            // settings rather than the ones in force when the roof was first split.
            _splitManager.DocH.CommitTransaction(!_splitManager.UpdateSplitRoof(ObvaRen.SplitExtentions.Enums.SplitType.BY_ROOF_SEGMENTS,
                    new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                        Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            this.listViewCommands.IsEnabled = true;
        }

        public void cUpdateSplitRoofFaceBySegments_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cUpdateSplitRoofFaceBySegments_Task(sender, e));
        }

        /// <summary>
        /// The face-level counterpart of cUpdateSplitRoofBySegments_Task, calling
        /// UpdateSplitRoofByFace.
        /// </summary>
        private void cUpdateSplitRoofFaceBySegments_Task(object sender, EventArgs e)
        {


            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            _splitManager.DocH.CommitTransaction(!_splitManager.UpdateSplitRoofByFace(
                ObvaRen.SplitExtentions.Enums.SplitType.BY_ROOF_SEGMENTS,
                    new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                        Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            this.listViewCommands.IsEnabled = true;
        }


        /// <summary>
        /// Queues the shared panel split task with EVEN_DIVIDER_MIDDLE; no menu item in
        /// InitMenuItems subscribes to it.
        /// </summary>
        public void cSplitPanelToPanels_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitPanelToPanels_Task(sender, e, ObvaRen.SplitExtentions.Enums.SplitBy.EVEN_DIVIDER_MIDDLE));
        }

        /// <summary>
        /// This and the next four Click methods differ only in the SplitBy value they pass to
        /// cSplitPanelToPanels_Task: MIDDLE, SPLIT_FROM_BOTH_ENDS, MAXIMAL_SPACING,
        /// ARRAY_FROM_MIDDLE and MIDDLE_AND_ARRAY.
        /// </summary>
        public void cSplitPanelByMiddle_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitPanelToPanels_Task(sender, e, ObvaRen.SplitExtentions.Enums.SplitBy.MIDDLE));
        }

        public void cSplitPanelFromBothEnds_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitPanelToPanels_Task(sender, e, ObvaRen.SplitExtentions.Enums.SplitBy.SPLIT_FROM_BOTH_ENDS));
        }

        public void cSplitPanelByMaximalSpacing_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitPanelToPanels_Task(sender, e, ObvaRen.SplitExtentions.Enums.SplitBy.MAXIMAL_SPACING));
        }

        public void cSplitPanelByArrayFromMiddle_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitPanelToPanels_Task(sender, e, ObvaRen.SplitExtentions.Enums.SplitBy.ARRAY_FROM_MIDDLE));
        }

        public void cSplitPanelByMiddleAndArray_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitPanelToPanels_Task(sender, e, ObvaRen.SplitExtentions.Enums.SplitBy.MIDDLE_AND_ARRAY));
        }

        /// <summary>
        /// A single task serves every SplitBy variant. The splitBy argument is captured by each
        /// Click's closure and passed straight to SplitPanelToPanels.
        /// </summary>
        private void cSplitPanelToPanels_Task(object sender, EventArgs e, ObvaRen.SplitExtentions.Enums.SplitBy splitBy)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // SplitPanelToPanels returns true on error, so the commit receives the negation:
            // isError true means CommitTransaction(false).
            bool isError = _splitManager.SplitPanelToPanels(splitBy,
                    new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                        Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING));
            _splitManager.DocH.CommitTransaction(!isError);

            this.listViewCommands.IsEnabled = true;
        }

        /// <summary>
        /// Uses its own task because it may queue itself again; see
        /// cSplitPanelByFirstToSecondWithOffset_Task.
        /// </summary>
        public void cSplitPanelByFirstToSecondWithOffset_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitPanelByFirstToSecondWithOffset_Task(sender, e));
        }

        private void cSplitPanelByFirstToSecondWithOffset_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);
            // showOffsetSettingForm is passed as the first argument. It is true on a fresh attempt
            // and false on an automatic retry after a failed run.
            bool isError = _splitManager.SplitPanelByFirstToSecondWithOffset(showOffsetSettingForm,
                new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                    Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING));

            // The commit and re-enable happen before the retry decision, so a failed run's
            // transaction is closed before a new one is queued.
            _splitManager.DocH.CommitTransaction(!isError);
            this.listViewCommands.IsEnabled = true;

            // Trace: the flag is true, the run fails, the flag becomes false and the command is
            // queued again. When that retry succeeds, the flag returns to true for the next user
            // click. If runs keep failing, the command keeps re-queuing with false.
            if (isError)
            {
                showOffsetSettingForm = false;
                // Calling the Click method disables the list again and hands a new closure to
                // TaskExecutor with the same sender, so the retry's transaction gets the same
                // header name.
                cSplitPanelByFirstToSecondWithOffset_Click(sender, e);
            }
            else
                showOffsetSettingForm = true;
        }

        public void cSplitPanelByFirstToSecond_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cSplitPanelByFirstToSecond_Task(sender, e));
        }

        /// <summary>
        /// SplitPanelBySelected takes only the layout options; unlike the offset variant, it has no
        /// settings flag and no retry.
        /// </summary>
        private void cSplitPanelByFirstToSecond_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // The return is used as an error flag; the commit uses its negation, as in the other
            // panel split tasks.
            bool isError = _splitManager.SplitPanelBySelected(
                new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                    Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING));
            _splitManager.DocH.CommitTransaction(!isError);

            this.listViewCommands.IsEnabled = true;
        }


        public void cModifyRoofSidePanelsLayout_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cModifyRoofSidePanelsLayout_Task(sender, e));
        }

        /// <summary>
        /// ModifyRoofSidePanelsLayout takes no options and no split type; only the transaction name
        /// and line styles are prepared before it runs.
        /// </summary>
        private void cModifyRoofSidePanelsLayout_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            _splitManager.DocH.CommitTransaction(!_splitManager.ModifyRoofSidePanelsLayout());
            this.listViewCommands.IsEnabled = true;
        }

        public void cJoinPanels_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cJoinPanels_Task(sender, e));
        }

        /// <summary>
        /// Like the offset split, this task re-queues itself on error, but it changes no flag, so
        /// each retry calls JoinPanels with identical input.
        /// </summary>
        private void cJoinPanels_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // JoinPanels is called with no arguments and returns true on error.
            bool isError = _splitManager.JoinPanels();
            _splitManager.DocH.CommitTransaction(!isError);

            this.listViewCommands.IsEnabled = true;

            // A failed join commits with false, re-enables the list and then immediately queues
            // the join again through its Click method. This repeats until JoinPanels returns
            // false.
            if (isError)
                cJoinPanels_Click(sender, e);
        }

        public void cAllignSplitOneByOne_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cAllignSplitOneByOne_Task(sender, e));
        }

        /// <summary>
        /// Alignment with ONE_BY_ONE. The Click method that queues this task is subscribed by
        /// miAllignOneByOne, which InitMenuItems does not add to ManagerMenuItems.
        /// </summary>
        private void cAllignSplitOneByOne_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // AllignSplits takes the AllignType first and the layout options second; the three
            // alignment tasks differ only in that first argument.
            _splitManager.DocH.CommitTransaction(!_splitManager.AllignSplits(ObvaRen.SplitExtentions.Enums.AllignType.ONE_BY_ONE,
                new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                    Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            this.listViewCommands.IsEnabled = true;
        }

        public void cAllignSplitByOne_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cAllignSplitByOne_Task(sender, e));
        }

        private void cAllignSplitByOne_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);


            // SPLIT_BY_ONE variant of AllignSplits, with the same transaction and commit steps.
            _splitManager.DocH.CommitTransaction(!_splitManager.AllignSplits(ObvaRen.SplitExtentions.Enums.AllignType.SPLIT_BY_ONE,
                 new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                    Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            this.listViewCommands.IsEnabled = true;
        }

        public void cAllignSplitsByTwo_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cAllignSplitsByTwo_Task(sender, e));
        }

        private void cAllignSplitsByTwo_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // BY_TWO variant; the commit is negated as in the other alignment tasks.
            _splitManager.DocH.CommitTransaction(!_splitManager.AllignSplits(ObvaRen.SplitExtentions.Enums.AllignType.BY_TWO,
                new SplitExtentions.Models.LayoutSplitOptions(Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_CENTER_FOR_FREE_BOTH,
                    Revit.FramingExtensions4D.GLOBAL_SETTINGS.ALLOW_DGLR_BIGGER_THEN_STUD_SPACING)));

            this.listViewCommands.IsEnabled = true;
        }


        public void cDeleteLayoutFromMainPanel_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cDeleteLayoutFromMainPanel_Task(sender, e));
        }

        /// <summary>
        /// The menu item is named for the main panel, but the call is DeleteLayoutFromRegion; the
        /// header text still names the transaction.
        /// </summary>
        private void cDeleteLayoutFromMainPanel_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());
            ObvaRen.RoofSplit.SplitManager.RoofSplitManager.CreateLineStylesForDesigner(_splitManager.DocH.Doc);

            // Commits only when DeleteLayoutFromRegion reports no error.
            _splitManager.DocH.CommitTransaction(!_splitManager.DeleteLayoutFromRegion());
            this.listViewCommands.IsEnabled = true;
        }


        public void cDeleteLayoutFromSide_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cDeleteLayoutFromSide_Task(sender, e));
        }

        /// <summary>
        /// Unlike the main-panel delete, this task does not create line styles before running.
        /// </summary>
        private void cDeleteLayoutFromSide_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());

            // Commits when DeleteLayoutFromSide returns false.
            _splitManager.DocH.CommitTransaction(!_splitManager.DeleteLayoutFromSide());
            this.listViewCommands.IsEnabled = true;
        }


        public void cDeleteLayoutFromRoof_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cDeleteLayoutFromRoof_Task(sender, e));
        }

        private void cDeleteLayoutFromRoof_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());

            // Same commit rule: DeleteLayoutFromRoof's true result means CommitTransaction(false).
            _splitManager.DocH.CommitTransaction(!_splitManager.DeleteLayoutFromRoof());
            this.listViewCommands.IsEnabled = true;
        }


        /// <summary>
        /// No menu item in InitMenuItems subscribes to this handler, so it runs only if something
        /// else calls it with a MenuItem sender.
        /// </summary>
        public void cCreateRoofFromPanel_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cCreateRoofFromPanel_Task(sender, e));
        }

        private void cCreateRoofFromPanel_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());

            // The header of the sender still names the transaction, so the sender must be a
            // MenuItem here as well.
            _splitManager.DocH.CommitTransaction(!_splitManager.CreateRoofFromPanel());
            this.listViewCommands.IsEnabled = true;
        }

        /// <summary>
        /// Subscribed by miCreateAllSidePanels, which is constructed and wired but not added to
        /// ManagerMenuItems.
        /// </summary>
        public void cCreateAllSidePanels_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cCreateAllSidePanels_Task(sender, e));
        }

        private void cCreateAllSidePanels_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());

            // CreateRoofPanelsForSide takes no arguments; its error result is negated for the
            // commit, as in the other tasks.
            _splitManager.DocH.CommitTransaction(!_splitManager.CreateRoofPanelsForSide());
            this.listViewCommands.IsEnabled = true;
        }


        /// <summary>
        /// Wired to miCreateAllRoofPanels, which is likewise not added to the list.
        /// </summary>
        public void cCreateAllRoofPanels_Click(object sender, EventArgs e)
        {
            // Uses the same disable-then-queue step as the other commands, so the list stays
            // disabled until cCreateAllRoofPanels_Task finishes.
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cCreateAllRoofPanels_Task(sender, e));
        }

        private void cCreateAllRoofPanels_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());

            // CreateAllPanels is the whole-roof counterpart of CreateRoofPanelsForSide, with the
            // same commit rule.
            _splitManager.DocH.CommitTransaction(!_splitManager.CreateAllPanels());
            this.listViewCommands.IsEnabled = true;
        }

        public void cDeleteAllSidePanels_Click(object sender, EventArgs e)
        {
            this.listViewCommands.IsEnabled = false;
            // Queues the side-panel deletion, which commits unconditionally.
            this._splitManager.TaskExecutor.Execute(() => cDeleteAllSidePanels_Task(sender, e));
        }

        /// <summary>
        /// DeleteRoof returns no result, and the deletion is always committed.
        /// </summary>
        private void cDeleteAllSidePanels_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());

            // ONLY_SIDE_ROOFS restricts the deletion to side roofs; the roof variant below passes
            // ONLY_ROOFS to the same method.
            _splitManager.DeleteRoof(ObvaRen.SplitExtentions.Enums.CreateForType.ONLY_SIDE_ROOFS);
            _splitManager.DocH.CommitTransaction(true);
            this.listViewCommands.IsEnabled = true;
        }


        public void cDeleteAllRoofPanels_Click(object sender, EventArgs e)
        {
            // The disable and queue steps are the same as for the side-panel delete.
            this.listViewCommands.IsEnabled = false;
            this._splitManager.TaskExecutor.Execute(() => cDeleteAllRoofPanels_Task(sender, e));
        }

        /// <summary>
        /// Same as the side-panel delete task, but with ONLY_ROOFS.
        /// </summary>
        private void cDeleteAllRoofPanels_Task(object sender, EventArgs e)
        {

            _splitManager.DocH.StartTransaction((sender as System.Windows.Controls.MenuItem).Header.ToString());

            // ONLY_ROOFS selects the main roofs rather than the side roofs. The result is still
            // committed with true on the next line.
            _splitManager.DeleteRoof(ObvaRen.SplitExtentions.Enums.CreateForType.ONLY_ROOFS);
            _splitManager.DocH.CommitTransaction(true);
            this.listViewCommands.IsEnabled = true;
        }


        /// <summary>
        /// The handler leaves e.Cancel untouched, so closing always proceeds, and any queued task
        /// still runs against the manager afterwards.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        { }
    }
}
