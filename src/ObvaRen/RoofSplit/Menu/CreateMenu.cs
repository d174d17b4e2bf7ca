/*
 * Builds the user interface for the roof split commands in two forms: a Revit ribbon panel through
 * CreateMenu, and a dockable menu model through DocableAppLauncher. Create picks the ribbon tab
 * name and then hands off to CreateRibbon. CreateRibbon first runs the update check, but only when
 * the static flag InitializedFromRevitStartUp is set, and that result picks the button bitmaps and
 * whether the update item stays visible. The constant ExtendedRevitRibbonVersion chooses between
 * two layouts. One is a compact layout of stacked buttons, a pulldown and a slide-out. The other
 * is one drop-down button that lists every command. Each button's assembly path is this assembly's
 * location, and its command class is the full name of a type in Commands.
 */
namespace ObvaRen.RoofSplit.Menu
{
    using System;
    using System.IO;
    using Ac.Mui;
    using Ac.Products;
    using Ac.Revit.Menu;
    using ObvaRen.Revit.Extentions.AppVerCheckUtils;
    using ObvaRen.Utilities.AppDomainUtils;

    internal class CreateMenu
    {
        /// <summary>
        /// Shared static flag, false by default; StartUp sets it to true before calling Create.
        /// While it is false, CreateRibbon skips the version check and isUpdateRequired stays
        /// false.
        /// </summary>
        public static bool InitializedFromRevitStartUp;

        /// <summary>
        /// Resolves the tab name and the panel identity from the current component and package,
        /// then builds the ribbon.
        /// </summary>
        public static void Create(Autodesk.Revit.UI.UIControlledApplication application)
        {
            // The component's RibbonTabName wins unless it is null, empty or whitespace. For
            // example, a component value of "   " falls back to the package's RibbonTabName, which
            // is used as returned, even if blank.
            string ribbonTabName = !String.IsNullOrWhiteSpace(CurrentComponent.Component.Parameters.GetValue("RibbonTabName"))
                       ? CurrentComponent.Component.Parameters.GetValue("RibbonTabName")
                       : CurrentPackage.Package.Parameters.GetValue("RibbonTabName");
            // The panel id is the component definition's Id and the panel caption is its
            // DisplayName.
            CreateRibbon(application, ribbonTabName, CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);
        }

        /// <summary>
        /// Builds the panel items under the given tab and panel. panelId and panelName name both
        /// the Panel and, in the drop-down layout, its single main button.
        /// </summary>
        public static void CreateRibbon(Autodesk.Revit.UI.UIControlledApplication application, string ribbonTabName, string panelId, string panelName)
        {
            // The language is set before any Localization.GetString call below, so every label and
            // tooltip in this method is looked up in it.
            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
            // Every command and button below points at this assembly's file, with the command's
            // full type name as its class name.
            var path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            var panel = new Panel(panelId, panelName);

            //Check if there is update
            var isUpdateRequired = false;

            if (InitializedFromRevitStartUp == true)
            {
                // productId is passed by ref to the version check.
                var productId = string.Empty;
                var appShortName = string.Empty;
                // If reading AppShortName throws, appShortName stays the empty string and the
                // version check still runs with it.
                try
                {
                    appShortName = CurrentComponent.Component.Parameters.GetValue("AppShortName");
                }
                catch
                {
                    //ignore
                }

                // The check uses the package id and its major, minor and build version numbers.
                // Its result decides the bitmaps given to the main or floating button and, in the
                // compact layout, whether the update item stays visible.
                isUpdateRequired = VersionCheck.IsUpdateRequiredForCurrentBuild(appShortName, ref productId, CurrentPackage.Package.Definition.Id, CurrentPackage.Package.VersionMinor,
                    CurrentPackage.Package.Definition.VersionMajor, CurrentPackage.Package.VersionBuild);
            }

            // Compile-time switch: true builds the compact layout, false builds the single
            // drop-down layout.
            const bool ExtendedRevitRibbonVersion = true;
            if (ExtendedRevitRibbonVersion)
            {
                // The whole compact build sits in one try with an empty catch. Any exception stops
                // adding items at that point, keeps whatever was already added to the panel, and
                // lets CreateRibbon return normally.
                try
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    // This help object is attached to the floating menu button once that button
                    // has been added to the panel.
                    var contextualHelp = new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Commands.cEHelp.GetHelpURL());
#pragma warning restore CS0618 // Type or member is obsolete

                    // Runs before any use of panel.CreatedPanel. Every item added from here on
                    // goes through CreatedPanel.
                    MenuCreator.Create(application, panel, ribbonTabName);

                    // The button's name and its class name are both the full type name of
                    // cFloatingMenu. The same label serves as its text and its long description.
                    var floatingPushButtonData = new Autodesk.Revit.UI.PushButtonData(typeof(Commands.cFloatingMenu).FullName, Localization.GetString("cFloatingMenu"), path, typeof(Commands.cFloatingMenu).FullName)
                    {
                        LongDescription = Localization.GetString("cFloatingMenu"),
                    };

#pragma warning disable CS0618 // Type or member is obsolete
                    floatingPushButtonData.SetContextualHelp(new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Commands.cEHelp.GetHelpURL()));
#pragma warning restore CS0618 // Type or member is obsolete
                    // The floating button's bitmap depends on isUpdateRequired, so an available
                    // update shows on this button.
                    CurrentComponent.SetBitmapForBidPushData(floatingPushButtonData, isUpdateRequired);

                    (panel.CreatedPanel.AddItem(floatingPushButtonData) as Autodesk.Revit.UI.PushButton).SetContextualHelp(contextualHelp);
                    // A separator divides the floating menu button from the stacked group that
                    // follows.
                    panel.CreatedPanel.AddSeparator();

                    // These Command objects are never added to the panel themselves;
                    // GetDataFromCreatedMenuItem turns each into PushButtonData for the stack.
                    var allSidePanels = new Command(typeof(Commands.cCreateAllSidePanels).FullName, Localization.GetString("cCreateAllSidePanels"), path, typeof(Commands.cCreateAllSidePanels).FullName)
                    {
                        ToolTip = Localization.GetString("cCreateAllSidePanelsToolTip"),
                    };

                    var allRoofPanels = new Command(typeof(Commands.cCreateAllRoofPanels).FullName, Localization.GetString("cCreateAllRoofPanels"), path, typeof(Commands.cCreateAllRoofPanels).FullName)
                    {
                        ToolTip = Localization.GetString("cCreateAllRoofPanelsToolTip"),
                    };

                    // The pulldown is created empty under the fixed name "cDeleteRoofPanels". The
                    // loop below looks it up by that name to fill it.
                    var deleteRoofPanels = new Autodesk.Revit.UI.PulldownButtonData("cDeleteRoofPanels", Localization.GetString("cDeleteRoofPanels"));
                    // The three items are stacked vertically in one column: create all side
                    // panels, create all roof panels, and the delete pulldown.
                    panel.CreatedPanel.AddStackedItems(GetDataFromCreatedMenuItem(allSidePanels), GetDataFromCreatedMenuItem(allRoofPanels), deleteRoofPanels);

                    // The pulldown's two delete commands can only be added to the created
                    // PulldownButton, so the panel items are scanned for it after stacking.
                    var items = panel.CreatedPanel.GetItems();
                    if (items != null)
                    {
                        foreach (var item in items)
                        {
                            // This name must match the name given to the PulldownButtonData above;
                            // otherwise the pulldown stays empty.
                            if (item != null && item.Name == "cDeleteRoofPanels")
                            {
                                // If the cast fails, the pulldown gets no children and no
                                // exception is raised.
                                var pulldownButton = item as Autodesk.Revit.UI.PulldownButton;
                                if (pulldownButton != null)
                                {
                                    var menuItemDeleteAllSidePanels = new Command(typeof(Commands.cDeleteAllSidePanels).FullName, Localization.GetString("cDeleteAllSidePanels"), path, typeof(Commands.cDeleteAllSidePanels).FullName)
                                    {
                                        ToolTip = Localization.GetString("cDeleteAllSidePanelsToolTip"),
                                    };
                                    // The delete side panels command goes in first, so it is
                                    // listed above the delete roof panels command.
                                    pulldownButton.AddPushButton(GetDataFromCreatedMenuItem(menuItemDeleteAllSidePanels));
                                    var menuItemDeleteAllRoofPanels = new Command(typeof(Commands.cDeleteAllRoofPanels).FullName, Localization.GetString("cDeleteAllRoofPanels"), path, typeof(Commands.cDeleteAllRoofPanels).FullName)
                                    {
                                        ToolTip = Localization.GetString("cDeleteAllRoofPanelsToolTip"),
                                    };
                                    pulldownButton.AddPushButton(GetDataFromCreatedMenuItem(menuItemDeleteAllRoofPanels));
                                }
                            }
                        }
                    }

                    // Items added after this call land in the panel's slide-out area, not in its
                    // main row.
                    panel.CreatedPanel.AddSlideOut();

                    // last group
                    var menuItemAbout = new Command(
                        typeof(Commands.cAbout).FullName,
                        Localization.GetString("cAbout"),
                        path,
                        typeof(Commands.cAbout).FullName,
                        Properties.Resources.icon_16x16_about1);
                    // The update item's label comes from the package's component count and display
                    // name, with the RecommendedUpdate bitmap as its image.
                    var menuItemUpdate = new Command(typeof(Commands.commandUpdate).FullName, VersionCheck.GetUpdateFunctionName(CurrentPackage.Package.Components.Count, CurrentPackage.Package.DisplayName), path, typeof(Commands.commandUpdate).FullName, Properties.Resources.RecommendedUpdate);
                    // A third About entry with a fixed name and no image. It runs the same cAbout
                    // command and fills the third slot of the stack, and the loop below hides it
                    // by that name.
                    var menuItemHiddenAbout = new Command(
                        "2000C921-786C-455D-ABB4-020B94160FE4",
                        Localization.GetString("cAbout"),
                        path,
                        typeof(Commands.cAbout).FullName);
                    // About, update and the hidden About item are stacked in that order inside the
                    // slide-out.
                    panel.CreatedPanel.AddStackedItems(GetDataFromCreatedMenuItem(menuItemAbout), GetDataFromCreatedMenuItem(menuItemUpdate), GetDataFromCreatedMenuItem(menuItemHiddenAbout));
                    // Every panel item is scanned again, after the last stack is added, to set its
                    // visibility.
                    var theItems = panel.CreatedPanel.GetItems();
                    if (theItems != null)
                    {
                        foreach (var item in theItems)
                        {
                            // This name has to match the fixed name given to menuItemHiddenAbout above.
                            if (item != null && item.Name == "2000C921-786C-455D-ABB4-020B94160FE4")
                            {
                                // Hiding leaves the item in the stack.
                                item.Visible = false;
                            }

                            // The update item stays visible only when an update is required. For
                            // example, a check returning false hides the item named
                            // typeof(Commands.commandUpdate).FullName; a check returning true
                            // leaves it shown.
                            if (!isUpdateRequired && item != null)
                            {
                                if (item.Name == typeof(Commands.commandUpdate).FullName)
                                {
                                    item.Visible = false;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // ignore
                }
            }
            else
            {
                // Drop-down layout: a single main button on the panel holds every command as a
                // menu item, with Separator entries marking groups.
                var dropDownButton = new DropDownButton(panelId, panelName);
                // The main button's bitmap depends on isUpdateRequired.
                CurrentComponent.SetBitmapForMainButton(dropDownButton, isUpdateRequired);

                panel.Items.Add(dropDownButton);

                var menuItemSplitRoofSettings = new Command(
                    typeof(Commands.cSplitRoofSettings).FullName,
                    Localization.GetString("cSplitRoofSettings"),
                    path,
                    typeof(Commands.cSplitRoofSettings).FullName);
                dropDownButton.Items.Add(menuItemSplitRoofSettings);

                var menuItemSplitPanelSettings = new Command(
                    typeof(Commands.cSplitPanelSettings).FullName,
                    Localization.GetString("cSplitPanelSettings"),
                    path,
                    typeof(Commands.cSplitPanelSettings).FullName);
                dropDownButton.Items.Add(menuItemSplitPanelSettings);
                // Separators mark groups: settings, roof splitting, side splitting, layout
                // changes, panel splitting, joining, alignment, layout deletion, creation,
                // deletion, then help and about.
                dropDownButton.Items.Add(new Separator());

                var menuItemSplitRoofs = new Command(
                    typeof(Commands.cSplitRoof).FullName,
                    Localization.GetString("cSplitRoof"),
                    path,
                    typeof(Commands.cSplitRoof).FullName);
                dropDownButton.Items.Add(menuItemSplitRoofs);

                var menuItemSplitRoofBySegments = new Command(
                    typeof(Commands.cSplitRoofBySegments).FullName,
                    Localization.GetString("cSplitRoofBySegments"),
                    path,
                    typeof(Commands.cSplitRoofBySegments).FullName);
                dropDownButton.Items.Add(menuItemSplitRoofBySegments);
                dropDownButton.Items.Add(new Separator());

                var menuItemSplitRoofSide = new Command(
                    typeof(Commands.cSplitRoofSide).FullName,
                    Localization.GetString("cSplitRoofSide"),
                    path,
                    typeof(Commands.cSplitRoofSide).FullName);
                dropDownButton.Items.Add(menuItemSplitRoofSide);

                var menuItemSplitRoofFaceBySegments = new Command(
                    typeof(Commands.cSplitRoofFaceBySegments).FullName,
                    Localization.GetString("cSplitRoofFaceBySegments"),
                    path,
                    typeof(Commands.cSplitRoofFaceBySegments).FullName);
                dropDownButton.Items.Add(menuItemSplitRoofFaceBySegments);
                dropDownButton.Items.Add(new Separator());

                var menuItemModifyRoofSidePanelsLayout = new Command(
                    typeof(Commands.cModifyRoofSidePanelsLayout).FullName,
                    Localization.GetString("cModifyRoofSidePanelsLayout"),
                    path,
                    typeof(Commands.cModifyRoofSidePanelsLayout).FullName);
                dropDownButton.Items.Add(menuItemModifyRoofSidePanelsLayout);
                dropDownButton.Items.Add(new Separator());

                var menuItemSplitPanelByMiddle = new Command(
                    typeof(Commands.cSplitPanelByMiddle).FullName,
                    Localization.GetString("cSplitPanelByMiddle"),
                    path,
                    typeof(Commands.cSplitPanelByMiddle).FullName);
                dropDownButton.Items.Add(menuItemSplitPanelByMiddle);

                var menuItemSplitPanelToPanels = new Command(
                    typeof(Commands.cSplitPanelToPanels).FullName,
                    Localization.GetString("cSplitPanelToPanels"),
                    path,
                    typeof(Commands.cSplitPanelToPanels).FullName);
                dropDownButton.Items.Add(menuItemSplitPanelToPanels);

                var menuItemSplitPanelByFirstToSecond = new Command(
                    typeof(Commands.cSplitPanelByFirstToSecond).FullName,
                    Localization.GetString("cSplitPanelByFirstToSecond"),
                    path,
                    typeof(Commands.cSplitPanelByFirstToSecond).FullName);
                dropDownButton.Items.Add(menuItemSplitPanelByFirstToSecond);

                var menuItemSplitPanelFromBothEnds = new Command(
                    typeof(Commands.cSplitPanelFromBothEnds).FullName,
                    Localization.GetString("cSplitPanelFromBothEnds"),
                    path,
                    typeof(Commands.cSplitPanelFromBothEnds).FullName);
                dropDownButton.Items.Add(menuItemSplitPanelFromBothEnds);

                var menuItemSplitPanelByMaximalSpacing = new Command(
                    typeof(Commands.cSplitPanelByMaximalSpacing).FullName,
                    Localization.GetString("cSplitPanelByMaximalSpacing"),
                    path,
                    typeof(Commands.cSplitPanelByMaximalSpacing).FullName);
                dropDownButton.Items.Add(menuItemSplitPanelByMaximalSpacing);

                var menuItemSplitPanelByArrFromMid = new Command(
                    typeof(Commands.cSplitPanelByArrayFromMiddle).FullName,
                    Localization.GetString("cSplitPanelByArrayFromMiddle"),
                    path,
                    typeof(Commands.cSplitPanelByArrayFromMiddle).FullName);
                dropDownButton.Items.Add(menuItemSplitPanelByArrFromMid);

                var menuItemSplitPanelByMidAndArr = new Command(
                    typeof(Commands.cSplitPanelByMiddleAndArray).FullName,
                    Localization.GetString("cSplitPanelByMiddleAndArray"),
                    path,
                    typeof(Commands.cSplitPanelByMiddleAndArray).FullName);
                dropDownButton.Items.Add(menuItemSplitPanelByMidAndArr);
                dropDownButton.Items.Add(new Separator());

                var menuItemJoinPanels = new Command(
                    typeof(Commands.cJoinPanels).FullName,
                    Localization.GetString("cJoinPanels"),
                    path,
                    typeof(Commands.cJoinPanels).FullName);
                dropDownButton.Items.Add(menuItemJoinPanels);
                dropDownButton.Items.Add(new Separator());

                var menuItemAllignSplitsByOne = new Command(
                    typeof(Commands.cAllignSplitByOne).FullName,
                    Localization.GetString("cAllignSplitByOne"),
                    path,
                    typeof(Commands.cAllignSplitByOne).FullName);
                dropDownButton.Items.Add(menuItemAllignSplitsByOne);

                var menuItemAllignSplitsByTwo = new Command(
                    typeof(Commands.cAllignSplitsByTwo).FullName,
                    Localization.GetString("cAllignSplitsByTwo"),
                    path,
                    typeof(Commands.cAllignSplitsByTwo).FullName);
                dropDownButton.Items.Add(menuItemAllignSplitsByTwo);
                dropDownButton.Items.Add(new Separator());

                var menuItemDeleteLayoutFromSide = new Command(
                    typeof(Commands.cDeleteLayoutFromSide).FullName,
                    Localization.GetString("cDeleteLayoutFromSide"),
                    path,
                    typeof(Commands.cDeleteLayoutFromSide).FullName);
                dropDownButton.Items.Add(menuItemDeleteLayoutFromSide);

                var menuItemDeleteLayoutFromRoof = new Command(
                    typeof(Commands.cDeleteLayoutFromRoof).FullName,
                    Localization.GetString("cDeleteLayoutFromRoof"),
                    path,
                    typeof(Commands.cDeleteLayoutFromRoof).FullName);
                dropDownButton.Items.Add(menuItemDeleteLayoutFromRoof);
                dropDownButton.Items.Add(new Separator());

                var menuItemCreateRoofFromPanel = new Command(
                    typeof(Commands.cCreateRoofFromPanel).FullName,
                    Localization.GetString("cCreateRoofFromPanel"),
                    path,
                    typeof(Commands.cCreateRoofFromPanel).FullName);
                dropDownButton.Items.Add(menuItemCreateRoofFromPanel);

                var menuItemCreateAllSidePanels = new Command(
                    typeof(Commands.cCreateAllSidePanels).FullName,
                    Localization.GetString("cCreateAllSidePanels"),
                    path,
                    typeof(Commands.cCreateAllSidePanels).FullName);
                dropDownButton.Items.Add(menuItemCreateAllSidePanels);

                var menuItemCreateAllRoofPanels = new Command(
                    typeof(Commands.cCreateAllRoofPanels).FullName,
                    Localization.GetString("cCreateAllRoofPanels"),
                    path,
                    typeof(Commands.cCreateAllRoofPanels).FullName);
                dropDownButton.Items.Add(menuItemCreateAllRoofPanels);
                dropDownButton.Items.Add(new Separator());

                var menuItemDeleteAllSidePanels = new Command(
                    typeof(Commands.cDeleteAllSidePanels).FullName,
                    Localization.GetString("cDeleteAllSidePanels"),
                    path,
                    typeof(Commands.cDeleteAllSidePanels).FullName);

                // Only the roof panel commands and the two settings commands use
                // cSplitRoofSettings and cSplitPanelSettings keys; every item's label key is its
                // command class name.
                dropDownButton.Items.Add(menuItemDeleteAllSidePanels);

                var menuItemDeleteAllRoofPanels = new Command(
                    typeof(Commands.cDeleteAllRoofPanels).FullName,
                    Localization.GetString("cDeleteAllRoofPanels"),
                    path,
                    typeof(Commands.cDeleteAllRoofPanels).FullName);
                dropDownButton.Items.Add(menuItemDeleteAllRoofPanels);

                dropDownButton.Items.Add(new Separator());

                // Show Help.
                var menuItemHelp = new Command(
                    typeof(Commands.cEHelp).FullName,
                    Localization.GetString("cEHelp"),
                    path,
                    typeof(Commands.cEHelp).FullName,
                    Properties.Resources.icon_16x16_help);
                dropDownButton.Items.Add(menuItemHelp);

                // Show about.
                if (ObvaRen.Revit.Extentions.Nlm.Nl.IsSingle(CurrentPackage.Package))
                {
                    var menuItemAbout = new Command(
                        typeof(Commands.cAbout).FullName,
                        Localization.GetString("cAbout"),
                        path,
                        typeof(Commands.cAbout).FullName,
                        Properties.Resources.icon_16x16_about1);
                    dropDownButton.Items.Add(menuItemAbout);
                }

                // Here the panel is created only after all drop-down items are in place, so they
                // go into the ribbon together with the main button.
                MenuCreator.Create(application, panel, ribbonTabName);

                var floatingPushButtonData = new Autodesk.Revit.UI.PushButtonData(typeof(Commands.cFloatingMenu).FullName, Localization.GetString("cFloatingMenu"), path, typeof(Commands.cFloatingMenu).FullName)
                {
                    LongDescription = Localization.GetString("cFloatingMenu"),
                };

#pragma warning disable CS0618 // Type or member is obsolete
                floatingPushButtonData.SetContextualHelp(new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Commands.cEHelp.GetHelpURL()));
#pragma warning restore CS0618 // Type or member is obsolete
                // The floating button also gets the update-aware bitmap, and it is added next to
                // the drop-down button after the panel exists.
                CurrentComponent.SetBitmapForBidPushData(floatingPushButtonData, isUpdateRequired);

                panel.CreatedPanel.AddItem(floatingPushButtonData);

                // Contextual help is set on the created drop-down button and then on each of its
                // child items. A failure here is ignored and leaves the ribbon as already built.
                try
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    var contextualHelp = new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Commands.cEHelp.GetHelpURL());
#pragma warning restore CS0618 // Type or member is obsolete
                    dropDownButton.CreatedButton.SetContextualHelp(contextualHelp);
                    foreach (var item in dropDownButton.CreatedButton.GetItems())
                    {
                        item.SetContextualHelp(contextualHelp);
                    }
                }
                catch
                {
                    // ignore
                }
            }
        }

        /// <summary>
        /// Turns a Command into PushButtonData for the stacked and pulldown slots, keeping the
        /// command's name, text, assembly path, class name and tooltip.
        /// </summary>
        private static Autodesk.Revit.UI.PushButtonData GetDataFromCreatedMenuItem(Command menuItem)
        {
            Autodesk.Revit.UI.PushButtonData data = new Autodesk.Revit.UI.PushButtonData(menuItem.Name, menuItem.Text, menuItem.AssemblyPath, menuItem.ClassName)
            {
                ToolTip = menuItem.ToolTip,
            };
            // When the Command already has a created button, its images and long description are
            // copied from that button. Otherwise the Command's own bitmaps are converted to image
            // sources.
            if (menuItem.CreatedButton != null)
            {
                data.Image = menuItem.CreatedButton.Image;
                data.LargeImage = menuItem.CreatedButton.LargeImage;
                data.ToolTipImage = menuItem.CreatedButton.ToolTipImage;
                data.LongDescription = menuItem.CreatedButton.LongDescription;
            }
            else
            {
                // Both Image and LargeImage are built from menuItem.LargeImage in this branch.
                data.Image = ObvaRen.Utilities.ImageUtils.BitmapToImageSource(menuItem.LargeImage);
                data.LargeImage = ObvaRen.Utilities.ImageUtils.BitmapToImageSource(menuItem.LargeImage);
                data.ToolTipImage = ObvaRen.Utilities.ImageUtils.BitmapToImageSource(menuItem.ToolTipImage);
                data.LongDescription = menuItem.LongDescription;
            }

#pragma warning disable CS0618 // Type or member is obsolete
            // Every returned data object carries the same help URL, whichever branch filled its
            // images.
            data.SetContextualHelp(new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Commands.cEHelp.GetHelpURL()));
#pragma warning restore CS0618 // Type or member is obsolete
            return data;
        }
    }

    /// <summary>
    /// Builds a dockable menu model of the same commands, grouped into planning, create and delete.
    /// Deriving from MarshalByRefObject lets callers in another application domain use it through a
    /// proxy.
    /// </summary>
    [Serializable]
    public class DocableAppLauncher : MarshalByRefObject, Ac.AppApi.Controllers.Interfaces.IDocableMenuCreator
    {
        /// <summary>
        /// Produces three groups in a fixed order: the floating menu item, then create all side and
        /// roof panels, then delete all side and roof panels. uiApp is not read.
        /// </summary>
        public Ac.AppApi.Models.Menu.DocableMenu CreateDocableAplicationMenus(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // As in CreateRibbon, the language is set before the labels are looked up.
            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
            var path = System.Reflection.Assembly.GetExecutingAssembly().Location;

            // Items reference commands by full type name and assembly path, just as the ribbon
            // buttons do, so both menus run the same command classes.
            var docableMenu = new Ac.AppApi.Models.Menu.DocableMenu();

            var menuItemPlanningFloatingMenu = new Ac.AppApi.Models.Menu.DockableMenuItem(
                typeof(Commands.cFloatingMenu).FullName,
                Localization.GetString("cFloatingMenu"),
                path,
                typeof(Commands.cFloatingMenu).FullName)
            {
                ToolTip = Localization.GetString("cFloatingMenuTooltip"),
            };

            // Each group's heading comes from its own localization key in Definition.Text.
            var groupPlanning = new Ac.AppApi.Models.Menu.DocableMenuGroup();
            groupPlanning.Definition.Text = Localization.GetString("dockableMenuGroupPanelLayoutPlanning");
            groupPlanning.MenuItems.Add(menuItemPlanningFloatingMenu);
            docableMenu.MenuGroups.Add(groupPlanning);

            var menuItemCreateAllSidePanels = new Ac.AppApi.Models.Menu.DockableMenuItem(
                typeof(Commands.cCreateAllSidePanels).FullName,
                Localization.GetString("cCreateAllSidePanels"),
                path,
                typeof(Commands.cCreateAllSidePanels).FullName)
            {
                ToolTip = Localization.GetString("cCreateAllSidePanelsTooltip"),
            };
            var menuItemCreateAllRoofPanels = new Ac.AppApi.Models.Menu.DockableMenuItem(
                typeof(Commands.cCreateAllRoofPanels).FullName,
                Localization.GetString("cCreateAllRoofPanels"),
                path,
                typeof(Commands.cCreateAllRoofPanels).FullName)
            {
                ToolTip = Localization.GetString("cCreateAllRoofPanelsTooltip"),
            };

            // The create group lists the side panels item before the roof panels item.
            var groupCreate = new Ac.AppApi.Models.Menu.DocableMenuGroup();
            groupCreate.Definition.Text = Localization.GetString("dockableMenuCreate");
            groupCreate.MenuItems.Add(menuItemCreateAllSidePanels);
            groupCreate.MenuItems.Add(menuItemCreateAllRoofPanels);
            docableMenu.MenuGroups.Add(groupCreate);

            var menuItemDeleteAllSidePanels = new Ac.AppApi.Models.Menu.DockableMenuItem(
                typeof(Commands.cDeleteAllSidePanels).FullName,
                Localization.GetString("cDeleteAllSidePanels"),
                path,
                typeof(Commands.cDeleteAllSidePanels).FullName)
            {
                ToolTip = Localization.GetString("cDeleteAllSidePanelsTooltip"),
            };
            var menuItemDeleteAllRoofPanels = new Ac.AppApi.Models.Menu.DockableMenuItem(
                typeof(Commands.cDeleteAllRoofPanels).FullName,
                Localization.GetString("cDeleteAllRoofPanels"),
                path,
                typeof(Commands.cDeleteAllRoofPanels).FullName)
            {
                ToolTip = Localization.GetString("cDeleteAllRoofPanelsTooltip"),
            };
            // The delete group mirrors the create group's order: side panels, then roof panels.
            var groupDelete = new Ac.AppApi.Models.Menu.DocableMenuGroup();
            groupDelete.Definition.Text = Localization.GetString("dockableMenuDelete");
            groupDelete.MenuItems.Add(menuItemDeleteAllSidePanels);
            groupDelete.MenuItems.Add(menuItemDeleteAllRoofPanels);
            docableMenu.MenuGroups.Add(groupDelete);

            // A fresh DocableMenu is built on every call; nothing is cached between calls.
            return docableMenu;
        }
    }
}
