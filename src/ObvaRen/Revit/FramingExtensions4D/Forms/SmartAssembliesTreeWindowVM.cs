/*
 * Builds the tree of settings tabs for a window and keeps each tab's preview image in step with
 * the settings it edits. The view model attaches one handler, SettingsChangeed, to the change
 * events of the settings object and many of its nested objects. On every change that handler walks
 * all nodes and their tab providers and uses reflection to call each provider's RefreshTabImages
 * with the current settings. Each provider builds an image file name from a base name plus letter
 * suffixes read from the settings, then assigns it to its outer or inner image property. The
 * constructor subscribes first and builds the nodes second, and node building ends with one
 * refresh. Failures during refresh are swallowed at several levels, so a bad setting or provider
 * leaves old images in place and does not stop the window.
 */
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using ObvaRen.Revit.WPFStyles.ObservableCollections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Markup;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.Revit.FramingExtensions.Forms;
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.Revit.FramingExtensions4D.SM;
using ObvaRen.Revit.Workshop_Drawings2;
using ObvaRen.WorkshopDrawings.Revit.DimensionSettings;
using Prism.Events;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Builds the settings tree and refreshes every tab's preview pictures whenever a watched
    /// setting changes.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        private WPF_DOC_HACk _RDOC;
        public WPF_DOC_HACk RDOC { get => _RDOC; set => _RDOC = value; }

        /// <summary>
        /// Starts as a new instance, but the constructor always replaces it with the object passed
        /// in, so this default is never the one that gets watched.
        /// </summary>
        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        /// <summary>
        /// Assigning a new object here does not move the subscriptions made in the constructor.
        /// Those stay on the object passed then, while each refresh passes whatever SAS holds at
        /// that moment.
        /// </summary>
        public SmartAssembliesSettingsVM SAS { get => _sas; set => _sas = value; }
        /// <summary>
        /// sas must not be null. Apart from the priorities chain, every nested object subscribed
        /// below must also exist, because those subscriptions are not guarded and a null there
        /// throws out of the constructor.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null)
        {
            // Assigned before any handler is attached, so the settings object already holds the
            // aggregator, or null, when the first change fires.
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            // Changes reported by the settings object itself reach the refresh only through this
            // subscription. Values the providers read directly from it, such as PositioningRule
            // and JoinNonStandartCuts, depend on it.
            _sas.PropertyChanged += SettingsChangeed;
            // The priorities chain may not be built yet. A failure here is swallowed, and priority
            // edits then only refresh images through the other subscriptions.
            try
            {
                // CommonDimensioningInViewTabProvider reads MainElementPriorities. Item edits
                // inside Priorities reach the refresh only through this line.
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }

            // Every nested object uses the same handler. So a change anywhere refreshes the images
            // of all tabs in all nodes, not only the tab that shows that setting.
            SAS.VisibilityMainElement.PropertyChanged += SettingsChangeed;

            SAS.VisibilitySteelDetails.PropertyChanged += SettingsChangeed;
            SAS.VisibilityConcreteDetails.PropertyChanged += SettingsChangeed;
            SAS.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            SAS.HostedSteelSplitOnEquality.PropertyChanged += SettingsChangeed;
            SAS.HostedConcreteSplitOnEquality.PropertyChanged += SettingsChangeed;
            SAS.RebarsSplitOnEquality.PropertyChanged += SettingsChangeed;

            // Each nested object is subscribed as it stands now. If one of them is later replaced
            // by a new instance, the new one is not watched.
            SAS.RebarSettings.ParallelToViewPlane.PropertyChanged += SettingsChangeed;
            SAS.RebarSettings.PerpendicularToViewPlane.PropertyChanged += SettingsChangeed;
            SAS.RebarSettings.ParallelBarSetsInView.PropertyChanged += SettingsChangeed;
            SAS.RebarSettings.SingleBarInView.PropertyChanged += SettingsChangeed;
            SAS.RebarSettings.CommonDimensioningInView.PropertyChanged += SettingsChangeed;


            // Subscribes only the priority items present now. Items added to the list later raise
            // no refresh.
            SAS.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            // NotePositioningTabProvider reads the underline and corner flags of this object, so
            // this subscription drives that tab's image.
            SAS.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;


            // Runs after all subscriptions, so the refresh at its end already sees the full
            // handler set.
            BuildTreeNodes();
        }

        /// <summary>
        /// Node order here is the order shown in the tree. The hosted metal, hosted concrete and
        /// rebar nodes are still added when hidden, so they still get image refreshes.
        /// </summary>
        private void BuildTreeNodes()
        {
            // Each provider instance is created once and placed in exactly one node, so a refresh
            // visits each of them once per change.
            var commonDimensioningInViewTabProvider = new CommonDimensioningInViewTabProvider();
            var dimensioningRulesTabProvider = new DimensioningRulesTabProvider();
            var nonStandartCutsTabProvider = new NonStandartCutsTabProvider();
            var standartCutsTabProvider = new StandartCutsTabProvider();
            var openingsTabProvider = new OpeningsTabProvider();
            var meSlitOnEqualityTabProvider = new MeSlitOnEqualityTabProvider();

            // The Hd providers go into the Hosted Metal Details node and the Hm providers into the
            // Hosted Concrete Details node below.
            var hdCommonDimensioningInViewTabProvider = new HdCommonDimensioningInViewTabProvider();
            var hdDimensioningRulesTabProvider = new HdDimensioningRulesTabProvider();
            var hdSlitOnEqualityTabProvider = new HdSlitOnEqualityTabProvider();

            var hmCommonDimensioningInViewTabProvider = new HmCommonDimensioningInViewTabProvider();
            var hmDimensioningRulesTabProvider = new HmDimensioningRulesTabProvider();
            var hmSlitOnEqualityTabProvider = new HmSlitOnEqualityTabProvider();

            var smartDimensioningTabProvider = new SmartDimensioningTabProvider();



            // Takes a title, the tab providers in the order listed, and a key string.
            var listMain = new TreeViewNodeProvider("Main Element Geometry",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    commonDimensioningInViewTabProvider,
                    dimensioningRulesTabProvider,
                    nonStandartCutsTabProvider,
                    standartCutsTabProvider,
                    openingsTabProvider,
                    meSlitOnEqualityTabProvider
                },
                "MainElementGeometry"
            );
            // Pack URI into the ObvaRen.Revit.FramingExtensions4D assembly. The image must exist
            // as a resource at this path in that assembly.
            listMain.ImageResourceName =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\Tree\\MainGeometry.png";



            var listHostedMetal = new TreeViewNodeProvider("Hosted Metal Details",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    hdCommonDimensioningInViewTabProvider,
                    hdDimensioningRulesTabProvider,
                    hdSlitOnEqualityTabProvider
                },
                "HostedNestedDetails"
            );
            listHostedMetal.ImageResourceName =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\Tree\\HostedDetails.png";

            var listHostedConcrete = new TreeViewNodeProvider("Hosted Concrete Details",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    hmCommonDimensioningInViewTabProvider,
                    hmDimensioningRulesTabProvider,
                    hmSlitOnEqualityTabProvider
                },
                "HostedNestedMasses"
            );
            listHostedConcrete.ImageResourceName =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\Tree\\HostedMasses.png";

            var listSmartDimensions = new TreeViewNodeProvider("Smart Dimensions",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    smartDimensioningTabProvider
                },
                "SmartDimensions"
            );
            listSmartDimensions.ImageResourceName =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\Tree\\SmartDimensions.png";


            // These four are added first, so they come before the rebar, priority and note nodes
            // in the tree.
            TreeNodes.Add(listMain);
            TreeNodes.Add(listHostedMetal);
            TreeNodes.Add(listHostedConcrete);
            TreeNodes.Add(listSmartDimensions);



            var rebarParallelAndPerpendicularTabProvider = new RebarParallelAndPerpendicularTabProvider();
            var rebarDimRulesTabProvider= new RebarDimRulesTabProvider();

            var rebarSplitOnEqualityTabProvider = new RebarSplitOnEqualityTabProvider();
            var rebarParallelBarSetsInViewTabProvider = new RebarParallelBarSetsInViewTabProvider();
            var rebarSingleBarInViewTabProvider = new RebarSingleBarInViewTabProvider();

            // The split-on-equality tab is listed last here, after the two in-view tabs, even
            // though it is created before them. The order in this list is what counts.
            var listRebars = new TreeViewNodeProvider("Rebar Bars",
                 new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    rebarParallelAndPerpendicularTabProvider,
                    rebarDimRulesTabProvider,
                    rebarParallelBarSetsInViewTabProvider,
                    rebarSingleBarInViewTabProvider,
                rebarSplitOnEqualityTabProvider
                },
                "Rebar"
            );
            listRebars.ImageResourceName =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\Tree\\Rebars.png";

            TreeNodes.Add(listRebars);


            // Added after the rebar node, so it appears below Rebar Bars.
            var dimensionPriorityTabProvider = new DimensionPriorityTabProvider();
            var listDimPriority = new TreeViewNodeProvider("Dimensioning Priority & Notes",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    dimensionPriorityTabProvider
                },
                "DimPriority"
            );
            listDimPriority.ImageResourceName =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\Tree\\DimensioningPriority.png";
            TreeNodes.Add(listDimPriority);

            var notePositioningTabProvider = new NotePositioningTabProvider();
            // Passes the key string DimPriority, the same key as the Dimensioning Priority & Notes
            // node above.
            var listDimNote = new TreeViewNodeProvider("Note Positioning",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    notePositioningTabProvider
                },

                "DimPriority"
            );
            listDimNote.ImageResourceName =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\Tree\\NotePositioning.png";
            TreeNodes.Add(listDimNote);

            // Applied after the nodes are added. When HideOldUiOptions is true, these three nodes
            // stay in TreeNodes but are shown as hidden.
            listHostedMetal.IsVisible = !_sas.HideOldUiOptions;
            listHostedConcrete.IsVisible = !_sas.HideOldUiOptions;
            listRebars.IsVisible = !_sas.HideOldUiOptions;

            // Initial refresh with no sender, so the previews match the loaded settings before the
            // user changes anything.
            SettingsChangeed(null, null);
        }


        /// <summary>
        /// Calls RefreshTabImages by name through reflection, because the tab providers share it by
        /// convention and not through an interface. Providers without the method are skipped. Any
        /// exception from one provider is swallowed, so the other tabs still refresh.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            // The outer catch covers failures while enumerating TreeNodes or a node's
            // TabsProvider, for example a collection changed during the loop. The inner catch
            // covers a single provider.
            try
            {
                // Each entry is cast to TreeViewNodeProvider. An entry of another type throws here
                // and ends the whole refresh through the outer catch.
                foreach (TreeViewNodeProvider node in TreeNodes)
                {
                    foreach (ITreeViewTabProvider tabProvider in node.TabsProvider)
                    {
                        try
                        {

                            // GetMethod by name finds only public methods. If a provider has
                            // overloads of RefreshTabImages it throws AmbiguousMatchException,
                            // which the inner catch swallows, and that provider is skipped.
                            MethodInfo dynMethod = tabProvider.GetType().GetMethod("RefreshTabImages");
                            // A method whose parameter cannot take SmartAssembliesSettingsVM fails
                            // at Invoke. Exceptions thrown inside the method arrive wrapped in
                            // TargetInvocationException. Both are swallowed, and that tab keeps
                            // its old image.
                            if (dynMethod != null)
                                dynMethod.Invoke(tabProvider, new object[] { SAS });
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Tab of the Dimensioning Priority &amp; Notes node. Its inner image is fixed, and only the
    /// outer side image follows the selected priority item.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            // Starts with the same fallback name that RefreshTabImages uses when no item is
            // selected, so before the first refresh and after it with nothing selected the side
            // image looks the same.
            TabOutterImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            // Set once here. RefreshTabImages never changes it.
            TabInnerImage = "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";


        }

        /// <summary>
        /// Picks the side image from the first selected priority item. For example, CutHole
        /// selected gives DimensionPrioritySidePC.png. With nothing selected, or for Unknown, it
        /// falls back to DimensionPrioritySide.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string file = "DimensionPrioritySide";

                // A failure while reading the priorities leaves file at its base name, so the
                // fallback image is still assigned below.
                try
                {
                    // Find returns the first match in list order. With several items selected,
                    // only the earliest one decides the image.
                    var firstPriority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (firstPriority!=null)
                    {
                        switch (firstPriority.Item)
                        {
                            case DimensionableItemType.Unknown:
                                break;
                            case DimensionableItemType.HostedElements:
                            // Both hosted kinds share one image.
                            case DimensionableItemType.HostedSteelElements:
                                file += "HE";
                                break;
                            case DimensionableItemType.Openings:
                                file += "OO";
                                break;
                            case DimensionableItemType.ClosedLoopHoles:
                                file += "HH";
                                break;
                            case DimensionableItemType.TotalDimenison:
                                file += "TD";
                                break;
                            case DimensionableItemType.CutOpeningByDepth:
                                file += "SC";
                                break;
                            case DimensionableItemType.CutOpeningNonStandart:
                                file += "NC";
                                break;
                            case DimensionableItemType.HostedMasses:
                                file += "WS";
                                break;
                            case DimensionableItemType.CutHole:
                                file += "PC";
                                break;
                            case DimensionableItemType.Rebar:
                                file += "RB";
                                break;
                            // Enum values that have no case here also keep the fallback image.
                            default:
                                break;
                        }
                    }
                }
                catch { }

                // Assigned on every refresh, even when the computed name is the same as before.
                TabOutterImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component" +
                    $"\\Forms\\Resources\\Images\\SM\\TabSide\\{file}.png";
            }
            catch { }
        }
    }

    /// <summary>
    /// Only the inner image changes here, and the outer side image stays fixed. The constructor
    /// sets no inner image; it is first set by the refresh that BuildTreeNodes runs at its end.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }

        /// <summary>
        /// The letters are appended in a fixed order T, B, L, R, then C, and each combination needs
        /// its own image file. For example, underlines top and left with joined corners gives
        /// NotePositioningTLC.png. The edge letters count only when PutNoteUnderlines is on.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            // Any exception, for example a null NotePositioningSettings, leaves TabInnerImage at
            // its previous value.
            try
            {
                string file = "NotePositioning";

                // With PutNoteUnderlines off, the four edge flags are ignored even when set. For
                // example, top and bottom set with corners joined still gives
                // NotePositioningC.png.
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        file += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        file += "B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        file += "L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        file += "R";
                    }
                }
                // Corner joining is checked separately from the underline switch, so C can be
                // added alone.
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    file += "C";
                }


                file += ".png";


                // Unlike the outer images, this is a relative path rather than a pack URI.
                TabInnerImage =
                    $"..\\Resources\\Images\\SM\\Tabs\\{file}";

            }
            catch { }
        }
    }



    /// <summary>
    /// Holds two private strings with fixed starting values and has an empty constructor. Nothing
    /// in this class reads them.
    /// </summary>
    public class OpeningsSettings
    {
        private string CurrentNode = "Main";
        private string CurrentTab = "InView";

        public OpeningsSettings()
        {

        }
    }








    /// <summary>
    /// First tab of the Main Element Geometry node. Its inner image shows which of the front, side
    /// and back checks on MainElementPriorities return true.
    /// </summary>
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";

        }

        /// <summary>
        /// The suffix follows the order Front, Side, Back. For example, front and back gives
        /// CommonDimensioningFB.png, and none gives CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            // An exception, for example from MainElementPriorities being null, leaves the previous
            // inner image in place.
            try
            {

                string file = "CommonDimensioning";

                // Front, Side and Back are tested separately. All three on gives
                // CommonDimensioningFSB.png, so each of the eight combinations needs its own image
                // file.
                if (settings.MainElementPriorities.Front())
                {
                    file += "F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    file += "S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    file += "B";
                }
                file += ".png";


                // A relative path, like the note positioning tab. The outer image uses a pack URI
                // instead.
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{file}";

            }
            catch { }
        }
    }

    /// <summary>
    /// Second tab of the Main Element Geometry node. Its image depends only on PositioningRule.
    /// </summary>
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }

        /// <summary>
        /// TopLeftShortest adds TL and NoRule adds NS. Any other rule keeps the plain
        /// DimensioningRules.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string file = "DimensioningRules";

                // These are two separate ifs, but PositioningRule holds a single value, so at most
                // one suffix is added.
                if (settings.PositioningRule == DimensionPositioningRules.TopLeftShortest)
                {
                    file += "TL";
                }
                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    file += "NS";
                }

                file += ".png";


                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{file}";

            }
            catch { }
        }
    }

    /// <summary>
    /// Reads the same PositioningRule as the dimensioning rules tab, so changing the rule updates
    /// both tabs' images in the same refresh.
    /// </summary>
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\" +
                "Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }

        /// <summary>
        /// The rule suffix comes first, then J when cuts are joined. For example, TopLeftShortest
        /// with joining gives NonStandartCutsTLJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string file = "NonStandartCuts";

                // Same rule suffixes as the dimensioning rules tab, so the two tabs need matching
                // name patterns.
                if (settings.PositioningRule == DimensionPositioningRules.TopLeftShortest)
                {
                    file += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    file += "NS";
                }

                // J is added whatever the rule. NoRule with joining gives NonStandartCutsNSJ.png,
                // and a rule with no suffix plus joining gives NonStandartCutsJ.png.
                if (settings.JoinNonStandartCuts)
                {
                    file += "J";
                }


                file += ".png";


                // Like the other inner images, a relative path built from the composed file name.
                TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{file}";

            }
            catch { }
        }
    }
}
