/*
 * Builds the settings tree for a part or sheathing configuration window and keeps the tab images
 * in step with the settings object. The constructor stores the given settings object, or a default
 * T, in SAS. If that object raises PropertyChanged, it subscribes to it, then calls InitTabs once.
 * InitTabs works out branch visibility from the global host type and OPEN_ALL_TREE. It then picks
 * one of two builders from the runtime type of SAS, and each builder appends nodes and tabs whose
 * Data comes from members of SAS. SettingsChangeed finally walks every tab, and calls a public
 * RefreshTabImages method found by reflection with SAS.
 */
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ObvaRen.Repository.Configuration;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using ObvaRen.Revit.WPFStyles.ObservableCollections;
using ObvaRen.SplitExtentions;
using ObvaRen.Utilities.ErrorLogUtils;
using System;
using System.ComponentModel;
using System.Reflection;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// T must be a reference type with a parameterless constructor. The class constraint allows the
    /// null default of the constructor parameter and the `as` cast to INotifyPropertyChanged, and
    /// new() allows the field initializer of _sas. A tree is only built when the SAS object is a
    /// PartConfigurationVM or a SheathingConfigurationVM.
    /// </summary>
    public class
        PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM where T : class, IXmlConfiguration,
            IXmlConfigurationWithPersistance<T>, new()
    {
        WPF_DOC_HACk _RDOC;

        public WPF_DOC_HACk RDOC
        {
            get { return _RDOC; }
            set { _RDOC = value; }
        }

        /// <summary>
        /// Assigning SAS replaces only the field. Nodes built in the constructor keep the Data
        /// taken from the earlier object, and the PropertyChanged handler stays attached to it.
        /// Later SettingsChangeed calls do pass the new value to RefreshTabImages.
        /// </summary>
        public T SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so one T is always constructed, even
        /// when the constructor is given its own settings object.
        /// </summary>
        T _sas = new T();

        /// <summary>
        /// Passing no argument or null keeps the `new T()` of the field initializer in SAS, so the
        /// tree is built for default settings.
        /// </summary>
        public PartOrSheathingConfigurationTreeWindowVM(T sas = null)
        {
            // A non-null argument replaces the default object, and it is the one that the
            // subscription below and every node and tab built in InitTabs use.
            _sas = sas ?? _sas;
            // Only settings objects that raise PropertyChanged get live tab-image refreshes.
            // Others are refreshed once, at the end of InitTabs.
            var notifyPropertyChanged = _sas as INotifyPropertyChanged;
            // The handler is attached before InitTabs runs. Any PropertyChanged raised while nodes
            // are being added therefore reaches SettingsChangeed with only part of the tree
            // present, and the explicit call at the end of InitTabs covers the complete tree.
            if (notifyPropertyChanged != null)
            {
                // Bind SAS Property Changed Event 
                notifyPropertyChanged.PropertyChanged += SettingsChangeed;
            }

            // InitTabs catches its own exceptions, so building the tree never makes the
            // constructor throw. TreeNodes holds whatever was built by the time the constructor
            // returns.
            InitTabs();
        }

        /// <summary>
        /// Picks the tree icon root for the part branch by host type and steel tool, giving four
        /// combinations. A wood host counts as a floor, shown by the ImagesFloor folders.
        /// </summary>
        string TreeImagesBasePathPartConf
        {
            // The getter is evaluated each time it is read, once per node, from the current
            // GLOBAL_STATE values. Any host type other than WOOD takes the else branch.
            get
            {
                // Example: WOOD host with the steel tool gives ImagesFloorMetal. WOOD without it
                // gives ImagesFloorWood. Any other host gives ImagesM with the steel tool and
                // Images without it.
                if (GLOBAL_STATE.FRAME_HOST_TYPE == GLOBAL_STATE.FRAME_HOST_TYPES.WOOD)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return
                            "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal\\Tree\\";
                    }
                    else
                    {
                        return
                            "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood\\Tree\\";
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return
                            "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM\\Tree\\";
                    }
                    else
                    {
                        return
                            "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tree\\";
                    }
                }
            }
        }

        /// <summary>
        /// Same four-way choice as the part root, but under the sheathing image folders instead of
        /// NonSheathingParts.
        /// </summary>
        string TreeImagesBasePathSheathingConf
        {
            // Like the part root, it is read afresh for each node. All four paths end in a
            // separator so that file names can be appended directly.
            get
            {
                // Example: a non-WOOD host without the steel tool returns the plain
                // Resources\Images\Tree root, while the part root for the same case adds the
                // NonSheathingParts segment.
                if (GLOBAL_STATE.FRAME_HOST_TYPE == GLOBAL_STATE.FRAME_HOST_TYPES.WOOD)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return
                            "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal\\Tree\\";
                    }
                    else
                    {
                        return
                            "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood\\Tree\\";
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return
                            "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM\\Tree\\";
                    }
                    else
                    {
                        return
                            "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tree\\";
                    }
                }
            }
        }

        /// <summary>
        /// Fills TreeNodes for whichever concrete settings view model SAS is. Nodes are appended,
        /// so this must run only once per instance or the tree gets duplicate branches.
        /// </summary>
        void InitTabs()
        {
            // Branch visibility is reduced only for wood hosts with OPEN_ALL_TREE off. For any
            // other host type, every branch stays visible.
            bool isVisibleTreeOrTab = true;

            // Decides visibility once, before either builder runs. Every L, V, T node and
            // start/end tab built afterwards gets this same value.
            try
            {
                // Example: WOOD with OPEN_ALL_TREE false gives false. WOOD with it true gives
                // true. Any other host gives true whatever the flag.
                if (GLOBAL_STATE.FRAME_HOST_TYPE == GLOBAL_STATE.FRAME_HOST_TYPES.WOOD)
                {
                    if (GLOBAL_SETTINGS.OPEN_ALL_TREE == false)
                    {
                        isVisibleTreeOrTab = false;
                    }
                }


                // T is checked against both concrete types. If it is neither, the tree stays empty
                // and no exception is raised.
                if (SAS is PartConfigurationVM config)
                {
                    InitTabsPartConfiguration(config, isVisibleTreeOrTab);
                }

                // The two tests are separate ifs rather than if/else, so an object matching both
                // types would get both branches appended to the same TreeNodes.
                if (SAS is SheathingConfigurationVM configSheat)
                {
                    InitTabsSheathingConfiguration(configSheat, isVisibleTreeOrTab);
                }

                // Runs after all nodes are added so the initial refresh reaches every tab
                // provider. Calling it earlier would iterate an empty or partial tree.
                SettingsChangeed(null, null);
            }
            catch (Exception e)
            {
                // Any exception during building is only logged. The window still opens with
                // whatever nodes were added before the failure.
                ErrorLogger.LogError(e);
            }
        }

        /// <summary>
        /// Builds the part branch: dimensions, layout, division profile, mark, opening, L, V, free
        /// end, T and CNC nailing. Nodes appear in the order they are added.
        /// </summary>
        void InitTabsPartConfiguration(PartConfigurationVM sas, bool isVisibleTreeOrTab)
        {
            // Display attributes are set up before any tab is bound to the settings objects below.
            sas.InitDisplayAttributes();


            #region SheathingDimensions

            #region Tabs

            // The tab image path names the wood-wall Images tree; the tab swaps that root for the
            // one of the host type and steel tool when it builds its pictures.
            var sheathingDimensionsTab1 = new
                GenericMouseMoveChangeImageTabProviderBase("SheathingDimensionsTree_Tab1",
                    Ac.Mui.Localization.GetString("globalCaptionPartDimensions"),
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheatingDimensions\\",
                    "SheathingDimensionsTree_Tab1");

            // The tab and the node below both take their Data from SheatingDimensionSettings.
            sheathingDimensionsTab1.Data = sas.SheatingDimensionSettings;

            #endregion

            // The node caption uses the same localization key as its single tab, so both show the
            // same text.
            string partCaption = Ac.Mui.Localization.GetString("globalCaptionPartDimensions");
            // The third argument is a key string. The sheathing builder passes the same keys for
            // its matching nodes, for example "SheatingDimensions", "SheathingLayout" and
            // "DivisionProfile".
            var nodeSheathingDimensions = new TreeViewNodeProvider(partCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    sheathingDimensionsTab1,
                }, "SheatingDimensions");

            // The base path ends in a separator, so the file name can be appended directly.
            nodeSheathingDimensions.ImageResourceName = TreeImagesBasePathPartConf + "SheathingDimensionsTree.png";
            nodeSheathingDimensions.Data = sas.SheatingDimensionSettings;
            // Each node has its icon and Data set before it is added, so it is complete when it
            // joins TreeNodes.
            TreeNodes.Add(nodeSheathingDimensions);

            #endregion

            #region SheathingLayout

            #region Tabs

            // Tab captions here come from FramingLocalizationUtils.GetString with an empty second
            // argument, while the node caption further down uses Ac.Mui.Localization.GetString
            // with the same key.
            var singleLayerTab1 = new
                GenericMouseMoveChangeImageTabProviderBase("SheathingLayoutTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionPartLayout",""),
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\",
                    "Sheathing_LayoutTree_Tab1");
            // The layout tab and the node share SheatingLayoutSettings, while the split tab added
            // beside it gets a different object, SplitSettings.
            singleLayerTab1.Data = sas.SheatingLayoutSettings;

            // Unlike the generic tab providers, this one takes no key, caption or image path in
            // its constructor.
            var singleLayerSplit = new
                SplitSettingsTabProvider();
            // SplitS is created on demand so the split tab never receives settings with a null
            // SplitS.
            if (sas.SplitSettings.SplitS == null)
            {
                // The new SplitSettings is stored in sas itself, so it becomes part of the
                // settings object's state, not just something the tab holds.
                sas.SplitSettings.SplitS = new SplitSettings();
            }

            // This assignment follows the null check, so the tab always receives SplitSettings
            // with a non-null SplitS.
            singleLayerSplit.Data = sas.SplitSettings;

            #endregion

            string partLayoutCaption = Ac.Mui.Localization.GetString("globalCaptionPartLayout");
            // The layout tab is listed first, then the split tab.
            var nodeSheathingLayout = new TreeViewNodeProvider(partLayoutCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                   singleLayerTab1, singleLayerSplit
                }, "SheathingLayout");

            // This icon file is also used by the division profile, mark and CNC nodes of this
            // branch.
            nodeSheathingLayout.ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png";
            nodeSheathingLayout.Data = sas.SheatingLayoutSettings;
            TreeNodes.Add(nodeSheathingLayout);

            #endregion

            #region DivisionProfile

            #region Tabs

            // The division profile node binds the same SheatingLayoutSettings object and tab
            // images as the layout node. Edits in one show in the other.
            var divisionSingleLayer = new GenericMouseMoveChangeImageTabProviderBase(
                "DivisionProfileSingleLayerTab",
                FramingLocalizationUtils.GetString("globalCaptionPartLayout", ""),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\SheathingLayout\\",
                "Sheathing_LayoutTree_Tab1");

            // The provider key here differs from the layout tab's, but the caption, image folder
            // and image prefix are the same.
            divisionSingleLayer.Data = sas.SheatingLayoutSettings;

            #endregion

            // The node caption uses the division profile key, while its tab caption uses
            // globalCaptionPartLayout.
            string divisionLayoutHeader = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            var nodeDivisionLayoutProvider = new TreeViewNodeProvider(divisionLayoutHeader,
                new  ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    divisionSingleLayer
                }, "DivisionProfile");

            // No separate division profile icon is used; the node reuses the layout tree image.
            nodeDivisionLayoutProvider.ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png";
            nodeDivisionLayoutProvider.Data = sas.SheatingLayoutSettings;
            // Added right after the layout node, so the two nodes that share
            // SheatingLayoutSettings appear next to each other.
            TreeNodes.Add(nodeDivisionLayoutProvider);

            #endregion

            #region SheatingMark

            #region Tabs

            // The mark tab binds SheatingMarkSettings, and so does the node below.
            var sheatingMarkTab1 = new GenericMouseMoveChangeImageTabProviderBase(
                "SheatingMarkTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionSheathingMark",""),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\Mark\\",
                "Sheathing_MarkTree_Tab1");
            sheatingMarkTab1.Data = sas.SheatingMarkSettings;


            #endregion

            string sheatingMarkCaption = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            var nodeSheatingMark = new TreeViewNodeProvider(sheatingMarkCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    sheatingMarkTab1,
                }, "SheathingMark");

            // The mark node reuses SheathingLayoutTree.png rather than an icon of its own.
            nodeSheatingMark.ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png";
            nodeSheatingMark.Data = sas.SheatingMarkSettings;
            TreeNodes.Add(nodeSheatingMark);

            #endregion

            #region AdditionalOpeningOffset

            #region Tabs

            // The tab and the node both bind AdditionalOpeningOffsets.
            var singleLayerOpening = new GenericMouseMoveChangeImageTabProviderBase(
                "AdditionalOpeningOffsetTabTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionOpening",""),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\Opening\\",
                "Sheathing_OpeningTree_Tab1");
            singleLayerOpening.Data = sas.AdditionalOpeningOffsets;

            #endregion

            string additionalOpeningOffsetCaption = Ac.Mui.Localization.GetString("globalCaptionOpening");
            var nodeOpening = new
                TreeViewNodeProvider(
                    additionalOpeningOffsetCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                    {
                        singleLayerOpening,
                    }, "Opening");
            // The opening node has its own OpeningTree.png icon.
            nodeOpening.ImageResourceName = TreeImagesBasePathPartConf + "OpeningTree.png";
            nodeOpening.Data = sas.AdditionalOpeningOffsets;
            TreeNodes.Add(nodeOpening);

            #endregion

            #region L

            #region Tabs

            // The L and V outer and inner tabs share the provider key
            // "PartConnectionSettingsTabSingleLayer". They differ only by caption, image folder
            // and image prefix.
            var singleLayerL1 = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer", Ac.Mui.Localization.GetString("globalCaptionOuterCorner"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab1");
            // Each corner tab binds its own sub-object, OuterCorner or InnerCorner, while the node
            // binds the whole LConnectionSettings.
            singleLayerL1.Data = sas.LConnectionSettings.OuterCorner;

            // The inner corner tab differs from the outer one only in caption, image folder and
            // the _Tab2 image prefix.
            var singleLayerL2 = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab2");
            singleLayerL2.Data = sas.LConnectionSettings.InnerCorner;

            #endregion

            // This node sets IsVisible on the node itself. Its tabs keep their own visibility.
            string lConnectionCaption = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            // Tabs are listed inner corner first, even though the outer corner tab is built first.
            var nodeLConnection = new
                TreeViewNodeProvider(
                    lConnectionCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                    {
                        singleLayerL2, singleLayerL1,
                    }, "LOutterCornerInner");

            // Icon of the L node. The V node below uses VConnectionTree.png from the same root.
            nodeLConnection.ImageResourceName = TreeImagesBasePathPartConf + "LConnectionTree.png";
            nodeLConnection.Data = sas.LConnectionSettings;
            // L, V and T connection nodes follow isVisibleTreeOrTab. The free-end node below is
            // always visible.
            nodeLConnection.IsVisible = isVisibleTreeOrTab;

            // When isVisibleTreeOrTab is false, the node is still added to TreeNodes and still
            // takes part in SettingsChangeed, only hidden.
            TreeNodes.Add(nodeLConnection);

            #endregion

            #region V

            #region Tabs

            // The V tabs reuse the L image prefixes LConnectionTree_Tab1 and _Tab2, but point at
            // the V image folders.
            var singleLayerV1 = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer", Ac.Mui.Localization.GetString("globalCaptionOuterCorner"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab1");
            // Binds VConnectionSettings.OuterCorner, parallel to the L tab binding
            // LConnectionSettings.OuterCorner.
            singleLayerV1.Data = sas.VConnectionSettings.OuterCorner;

            var singleLayerV2 = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab2");
            singleLayerV2.Data = sas.VConnectionSettings.InnerCorner;


            #endregion

            // The caption key ends in "Tree", unlike the L and T caption keys.
            string vConnectionCaption = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");
            // The node key is "LOutterCornerInner", the same key as the L node.
            var nodeVConnection = new
                TreeViewNodeProvider(vConnectionCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerV2, singleLayerV1,
                }, "LOutterCornerInner");

            nodeVConnection.ImageResourceName = TreeImagesBasePathPartConf + "VConnectionTree.png";
            nodeVConnection.Data = sas.VConnectionSettings;
            // Takes the same visibility value as the L and T nodes.
            nodeVConnection.IsVisible = isVisibleTreeOrTab;

            TreeNodes.Add(nodeVConnection);

            #endregion

            #region F

            #region Tabs

            // The start/end tab uses the key "PartConnectionSettingsTabSingleLayer", while the two
            // free-end tabs below use "PartConnectionSingleSettingsTabSingleLayer".
            var singleLayerF1 = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionStartEndConnection"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\",
                "EndConnectionTree_Tab1");

            // Each of the three free-end tabs binds a different member of
            // FreeEndConnectionSettings, and the node binds FreeEndConnectionSettings itself.
            singleLayerF1.Data = sas.FreeEndConnectionSettings.StartEndConnectionSheatingSettings;
            // Only the start/end tab is hidden here; the free-end start and end tabs stay visible.
            // The whole node stays in the tree so those tabs remain reachable.
            singleLayerF1.IsVisible = isVisibleTreeOrTab;

            // This caption comes from FramingLocalizationUtils, while the free-end end tab below
            // uses Ac.Mui.Localization.
            var singleLayerF3 = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSingleSettingsTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionFreeEndStart",""),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Free-End-Outer-Inner\\",
                "EndConnectionTree_Tab3");

            singleLayerF3.Data = sas.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings;

            var singleLayerF4 = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSingleSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionFreeEndEnd"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\EndConnection\\Free-End-End-Outer-Inner\\",
                "EndConnectionTree_Tab4");

            // The end tab's image prefix is _Tab4; no _Tab2 prefix is used in this node.
            singleLayerF4.Data = sas.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings;

            #endregion

            string endConnCaption = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            // Tab order is start/end, free-end start, free-end end, the order in which they were
            // built.
            var nodeFreeEnd = new
                TreeViewNodeProvider(endConnCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerF1, singleLayerF3, singleLayerF4
                }, "FConnection");

            nodeFreeEnd.ImageResourceName = TreeImagesBasePathPartConf + "EndConnectionTree.png";
            nodeFreeEnd.Data = sas.FreeEndConnectionSettings;
            // This node gets no IsVisible assignment here, unlike the L, V, T and CNC nodes.
            TreeNodes.Add(nodeFreeEnd);

            #endregion

            #region T

            #region Tabs

            // The T tab binds TConnectionSettings directly; the sheathing branch binds its
            // Settings member instead.
            var singleLayerT = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTabSingleLayer", Ac.Mui.Localization.GetString("globalCaptionTConnection"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images\\Tabs\\T\\",
                "TConnectionTree_Tab1");
            singleLayerT.Data = sas.TConnectionSettings;

            #endregion

            string tConnCaption = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            var nodeTConnection = new
                TreeViewNodeProvider(tConnCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerT,
                }, "TConnection");

            nodeTConnection.ImageResourceName = TreeImagesBasePathPartConf + "TConnectionTree.png";
            nodeTConnection.Data = sas.TConnectionSettings;
            // Example: a WOOD host with OPEN_ALL_TREE false hides the L, V and T nodes and the
            // start/end tab, but keeps the dimensions, layout, division, mark, opening and
            // free-end nodes.
            nodeTConnection.IsVisible = isVisibleTreeOrTab;

            TreeNodes.Add(nodeTConnection);

            #endregion

            #region CncNailings

            // The CNC tab gets its caption set explicitly. The other tabs pass their captions
            // through the constructor.
            var singleLayerCnc1 = new CncNailingTab();
            // The tab caption and the node caption both use globalCaptionPartCncNailing.
            singleLayerCnc1.DisplayName = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            // The tab edits CncNailingSettings, while the node's Data below is
            // SheatingLayoutSettings, not the CNC settings.
            singleLayerCnc1.Data = sas.CncNailingSettings;

            string cncNailingCaption = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            var nodeCncNailing = new TreeViewNodeProvider(cncNailingCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerCnc1,
                }, "SheathingCncNailing");

            nodeCncNailing.ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png";
            nodeCncNailing.Data =
                sas.SheatingLayoutSettings;
            // The CNC node reads OPEN_ALL_TREE directly, not isVisibleTreeOrTab. It is hidden
            // whenever that flag is off, whatever the host type.
            nodeCncNailing.IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE;
            // Example: a non-WOOD host with OPEN_ALL_TREE false shows the L, V and T nodes but
            // hides CNC nailing. A WOOD host with the flag true shows every node.
            TreeNodes.Add(nodeCncNailing);

            #endregion
        }

        /// <summary>
        /// Builds the sheathing branch with separate inner and outer sheathing tabs for each
        /// setting group. The node order matches the part branch.
        /// </summary>
        void InitTabsSheathingConfiguration(SheathingConfigurationVM sas, bool isVisibleTreeOrTab)
        {
            // Each settings group is initialised before any tab binds to it. The boolean arguments
            // are passed through unchanged.
            sas.SheatingDimensionSettings.InitDisplayAttributes(false);
            // The part branch calls one InitDisplayAttributes on the whole settings object. This
            // branch calls it on each group separately, with dimensions and L passing false and V
            // passing true.
            sas.LConnectionSettings.InitDisplayAttributes(false);
            sas.VConnectionSettings.InitDisplayAttributes(true);
            // The remaining five groups are initialised without an argument.
            sas.TConnectionSettings.InitDisplayAttributes();
            sas.FreeEndConnectionSettings.InitDisplayAttributes();
            sas.SheatingLayoutSettings.InitDisplayAttributes();
            sas.SheatingMarkSettings.InitDisplayAttributes();
            sas.AdditionalOpeningOffsets.InitDisplayAttributes();


            #region SheathingDimensions

            #region Tabs

            // A dedicated provider class with no constructor arguments, unlike the generic
            // providers given a key, caption and image path in the part branch.
            var sheathingDimensionsTab1 = new SheatingDimensionsTabProvider();
            sheathingDimensionsTab1.Data = sas.SheatingDimensionSettings;

            #endregion
            // The caption key differs from the part branch's globalCaptionPartDimensions.
            string sheathingDimCaption = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");
            var nodeSheathingDimensions = new TreeViewNodeProvider(sheathingDimCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    sheathingDimensionsTab1,
                }, "SheatingDimensions");

            // Node icons come from the sheathing image root. The part branch uses the
            // NonSheathingParts root instead.
            nodeSheathingDimensions.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingDimensionsTree.png";
            nodeSheathingDimensions.Data = sas.SheatingDimensionSettings;
            // Added first, as in the part branch, so both branches start with dimensions.
            TreeNodes.Add(nodeSheathingDimensions);

            #endregion

            #region SheathingLayout

            #region Tabs

            var singleLayerInner = new SheatingLayoutInnerTabProvider();
            // Inner and outer tabs each bind their own half of SheatingLayoutSettings, and the
            // node binds the whole object.
            singleLayerInner.Data = sas.SheatingLayoutSettings.InnerSheathing;

            var singleLayerOuter = new SheatingLayoutOuterTabProvider();
            singleLayerOuter.Data = sas.SheatingLayoutSettings.OuterSheathing;

            #endregion

            string sheathingLayCaption = Ac.Mui.Localization.GetString("globalCaptionSheathingLayout");
            // Unlike the part branch, this layout node has no split tab, and no SplitS check is
            // made.
            var nodeSheathingLayout = new TreeViewNodeProvider(sheathingLayCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerInner, singleLayerOuter,
                }, "SheathingLayout");

            // Same file name as in the part branch, taken from the sheathing root.
            nodeSheathingLayout.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png";
            nodeSheathingLayout.Data = sas.SheatingLayoutSettings;
            TreeNodes.Add(nodeSheathingLayout);

            #endregion

            #region DivisionProfile

            #region Tabs

            // The division profile tabs bind to the same inner and outer layout objects as the
            // layout tabs.
            var divisionInner = new DivisionProfileInnerTabProvider();
            divisionInner.Data = sas.SheatingLayoutSettings.InnerSheathing;

            var divisionOuter = new DivisionProfileOuterTabProvider();
            divisionOuter.Data = sas.SheatingLayoutSettings.OuterSheathing;

            #endregion

            // Same caption key as the part branch's division profile node.
            string divisionLayoutHeader = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            var nodeDivisionLayoutProvider = new TreeViewNodeProvider(divisionLayoutHeader,
                new ObservableCollectionEx<ITreeViewTabProvider> { divisionInner, divisionOuter },
                "DivisionProfile");

            // Reuses the layout icon, as in the part branch.
            nodeDivisionLayoutProvider.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png";
            nodeDivisionLayoutProvider.Data = sas.SheatingLayoutSettings;
            TreeNodes.Add(nodeDivisionLayoutProvider);

            #endregion

            #region SheatingMark

            #region Tabs

            var sheatingMarkInner = new SheatingMarkInnerTabProvider();
            // The inner mark tab binds InnerSheathing and the outer one binds OuterSheathing of
            // SheatingMarkSettings.
            sheatingMarkInner.Data = sas.SheatingMarkSettings.InnerSheathing;

            var sheatingMarkOuter = new SheatingMarkOuterTabProvider();
            sheatingMarkOuter.Data = sas.SheatingMarkSettings.OuterSheathing;

            #endregion
            string sheathingMarkCaption = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            var nodeSheatingMark = new TreeViewNodeProvider(sheathingMarkCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    sheatingMarkInner, sheatingMarkOuter,
                }, "SheathingMark");

            // The mark node again reuses SheathingLayoutTree.png.
            nodeSheatingMark.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png";
            nodeSheatingMark.Data = sas.SheatingMarkSettings;
            TreeNodes.Add(nodeSheatingMark);

            #endregion

            #region AdditionalOpeningOffset

            #region Tabs

            var singleLayerOpeningInner = new AdditionalOpeningOffsetInnerTabProvider();
            // Opening offsets are split into InnerSheathing and OuterSheathing, each with its own
            // tab.
            singleLayerOpeningInner.Data = sas.AdditionalOpeningOffsets.InnerSheathing;

            var singleLayerOpeningOuter = new AdditionalOpeningOffsetOutterTabProvider();
            singleLayerOpeningOuter.Data = sas.AdditionalOpeningOffsets.OuterSheathing;

            #endregion
            string additionalOpeningOffsetCaption = Ac.Mui.Localization.GetString("globalCaptionOpening");
            var nodeOpening = new
                TreeViewNodeProvider(
                    additionalOpeningOffsetCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                    {
                        singleLayerOpeningInner, singleLayerOpeningOuter,
                    }, "Opening");
            // OpeningTree.png from the sheathing root.
            nodeOpening.ImageResourceName = TreeImagesBasePathSheathingConf + "OpeningTree.png";
            nodeOpening.Data = sas.AdditionalOpeningOffsets;
            TreeNodes.Add(nodeOpening);

            #endregion

            #region L

            #region Tabs

            // The L node uses four dedicated provider classes, each bound to one corner and side
            // combination of LConnectionSettings.
            var singleLayerLOI = new LOutterCornerInnerTabProvider();
            singleLayerLOI.Data = sas.LConnectionSettings.OuterCornerInnerSheatingSettings;
            var singleLayerLOO = new LOuterCornerOuterTabProvider();
            singleLayerLOO.Data = sas.LConnectionSettings.OuterCornerOuterSheatingSettings;

            var singleLayerLIO = new LInnerCornerOuterTabProvider();
            singleLayerLIO.Data = sas.LConnectionSettings.InnerCornerOuterSheatingSettings;
            var singleLayerLII = new LInnerCornerInnerTabProvider();
            singleLayerLII.Data = sas.LConnectionSettings.InnerCornerInnerSheatingSettings;
            // This T-connection tab is created here but added only to the T node further down.
            var singleLayerT = new ConnectionTabProvider();
            // Binds TConnectionSettings.Settings, while the T node further down binds
            // TConnectionSettings itself.
            singleLayerT.Data = sas.TConnectionSettings.Settings;

            #endregion
            string lConnectionCaption = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            // Tab order is outer-inner, inner-inner, outer-outer, inner-outer, which differs from
            // the order of creation.
            var nodeLConnection = new
                TreeViewNodeProvider(
                    lConnectionCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                    {
                        singleLayerLOI, singleLayerLII, singleLayerLOO, singleLayerLIO,
                    }, "LOutterCornerInner");

            // Icon from the sheathing root; the node binds the whole LConnectionSettings.
            nodeLConnection.ImageResourceName = TreeImagesBasePathSheathingConf + "LConnectionTree.png";
            nodeLConnection.Data = sas.LConnectionSettings;
            nodeLConnection.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(nodeLConnection);

            #endregion

            #region V

            #region Tabs

            // The V tabs use generic providers with key "PartConnectionSettingsTab", without the
            // SingleLayer suffix, and image folders under Resources\Images rather than
            // NonSheathingParts.
            var singleLayerVOI = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab1");
            singleLayerVOI.Data = sas.VConnectionSettings.OuterCornerInnerSheatingSettings;

            // The image prefixes map as outer-inner _Tab1, inner-inner _Tab2, outer-outer _Tab3
            // and inner-outer _Tab4.
            var singleLayerVOO = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\",
                "LConnectionTree_Tab3");
            singleLayerVOO.Data = sas.VConnectionSettings.OuterCornerOuterSheatingSettings;

            var singleLayerVIO = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\",
                "LConnectionTree_Tab4");
            singleLayerVIO.Data = sas.VConnectionSettings.InnerCornerOuterSheatingSettings;
            var singleLayerVII = new GenericMouseMoveChangeImageTabProviderBase(
                "PartConnectionSettingsTab", Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\",
                "LConnectionTree_Tab2");
            singleLayerVII.Data = sas.VConnectionSettings.InnerCornerInnerSheatingSettings;

            #endregion
            string vConnectionCaption = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");
            // The tab order outer-inner, inner-inner, outer-outer, inner-outer follows that prefix
            // numbering 1 to 4. The node key repeats "LOutterCornerInner", as on the L node.
            var nodeVConnection = new
                TreeViewNodeProvider(vConnectionCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerVOI, singleLayerVII, singleLayerVOO, singleLayerVIO
                }, "LOutterCornerInner");

            nodeVConnection.ImageResourceName = TreeImagesBasePathSheathingConf + "VConnectionTree.png";
            nodeVConnection.Data = sas.VConnectionSettings;
            // Same visibility rule as the L and T nodes.
            nodeVConnection.IsVisible = isVisibleTreeOrTab;

            TreeNodes.Add(nodeVConnection);

            #endregion

            #region F

            #region Tabs

            // Only the two start/end tabs depend on isVisibleTreeOrTab. The free-end start and end
            // tabs are always shown.
            var singleLayerStartEndInner = new FreeStartEndInner();
            // Both start/end tabs bind separate inner and outer members of
            // FreeEndConnectionSettings.
            singleLayerStartEndInner.Data = sas.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings;
            singleLayerStartEndInner.IsVisible = isVisibleTreeOrTab;

            var singleLayerStartEndOuter = new FreeStartEndOuter();
            singleLayerStartEndOuter.Data = sas.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings;
            singleLayerStartEndOuter.IsVisible = isVisibleTreeOrTab;


            var singleLayerFreeEndStart = new FreeEndStartTabProvider();
            // The free-end start and end tabs bind the same two members that the part branch's
            // free-end tabs use.
            singleLayerFreeEndStart.Data = sas.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings;

            var singleLayerFreeEndEnd = new FreeEndEndTabProvider();
            singleLayerFreeEndEnd.Data = sas.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings;
            #endregion
            string endConnCaption = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            // The two start/end tabs are listed first, then free-end start and free-end end.
            var nodeFreeEnd = new
                TreeViewNodeProvider(endConnCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerStartEndInner, singleLayerStartEndOuter, singleLayerFreeEndStart, singleLayerFreeEndEnd
                }, "FConnection");

            nodeFreeEnd.ImageResourceName = TreeImagesBasePathSheathingConf + "EndConnectionTree.png";
            nodeFreeEnd.Data = sas.FreeEndConnectionSettings;
            // As in the part branch, no IsVisible is set on the free-end node.
            TreeNodes.Add(nodeFreeEnd);

            #endregion

            #region  T

            string tConnCaption = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            var nodeTConnection = new
                TreeViewNodeProvider(tConnCaption, new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerT,
                }, "TConnection");

            // The node icon comes from the sheathing root, and the node Data is the whole
            // TConnectionSettings object.
            nodeTConnection.ImageResourceName = TreeImagesBasePathSheathingConf + "TConnectionTree.png";
            nodeTConnection.Data = sas.TConnectionSettings;
            nodeTConnection.IsVisible = isVisibleTreeOrTab;

            // Added after the free-end node, so the node order matches the part branch even though
            // the T tab was built in the L section.
            TreeNodes.Add(nodeTConnection);

            #endregion

            #region CncNailings

            var singleLayerCnc1 = new CncNailingTab();
            // Unlike the part branch, this CNC tab gets no DisplayName assignment.
            singleLayerCnc1.Data = sas.CncNailingSettings;

            // The node caption key is globalCaptionSheathingCncNailing, where the part branch uses
            // globalCaptionPartCncNailing.
            string cncNailingCaption = Ac.Mui.Localization.GetString("globalCaptionSheathingCncNailing");
            var nodeCncNailing = new TreeViewNodeProvider(cncNailingCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    singleLayerCnc1,
                }, "SheathingCncNailing");

            nodeCncNailing.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png";
            // As in the part branch, the node Data is SheatingLayoutSettings while the tab binds
            // CncNailingSettings.
            nodeCncNailing.Data = sas.SheatingLayoutSettings;
            // As in the part branch, CNC nailing visibility follows OPEN_ALL_TREE directly.
            nodeCncNailing.IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE;
            TreeNodes.Add(nodeCncNailing);

            #endregion
        }

        /// <summary>
        /// Walks every tab of every node and looks up a public RefreshTabImages method by name
        /// through reflection. The method is invoked with SAS only when the type test passes.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            // The outer catch discards exceptions from enumerating the tree. A change notification
            // therefore never propagates an error to the sender.
            try
            {
                // sender and e are ignored, so every notification refreshes all tabs of all nodes,
                // whichever property changed. The foreach casts each element to
                // TreeViewNodeProvider. An element of another type would throw
                // InvalidCastException, which the outer catch swallows, and that would end the
                // whole walk.
                foreach (TreeViewNodeProvider node in TreeNodes)
                {
                    foreach (ITreeViewTabProvider provider in node.TabsProvider)
                    {
                        // Each provider has its own catch, so a failure in one tab does not stop
                        // the others from being visited.
                        try
                        {
                            // Providers without a public RefreshTabImages method get null here and
                            // are skipped.
                            MethodInfo methodInfo = provider.GetType().GetMethod("RefreshTabImages");
                            // GetMethod(string) throws AmbiguousMatchException when several public
                            // overloads share the name. The inner catch swallows it, so such a
                            // provider is skipped.
                            if (methodInfo != null)
                            {
                                // Only a method that takes this kind of settings object is called.
                                var parameters = methodInfo.GetParameters();
                                // Example: a RefreshTabImages(PartConfigurationVM) is skipped when
                                // SAS is a SheathingConfigurationVM, while one taking object
                                // accepts any SAS. A null SAS fails IsInstanceOfType, so nothing
                                // is invoked.
                                if (parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(SAS))
                                {
                                    // Exceptions thrown inside RefreshTabImages arrive wrapped in
                                    // TargetInvocationException and are dropped by the inner
                                    // catch.
                                    methodInfo.Invoke(provider, new object[] {SAS});
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

    }
}
