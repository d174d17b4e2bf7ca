/*
 * Builds descriptions of the framing settings tree and applies them. Each description holds one
 * TreeNodeInfoVM per node, with a caption, an icon pack URI, a preview key and a visibility flag.
 * Every instance starts from wall-style field initializers. The constructors and static factories
 * then overwrite those values in a fixed order, and the factories chain: batten and vertical
 * siding build on siding, siding builds on log, and log and nailer build on the wall tree, so each
 * layer only writes what differs. Several steps read GLOBAL_STATE and GLOBAL_SETTINGS at call
 * time, so the results depend on the active host, roof mode, the concrete tool and OPEN_ALL_TREE.
 * SetTo pushes a finished description onto live tree tabs by matching tags, and GetPreviewImage
 * and SetTabNames derive preview keys and rule names from Ct and Ft.
 */
using ObvaRen.CollectionExtensions;
using ObvaRen.Repository.Forms.ViewModels;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using ObvaRen.Revit.FramingExtensions4D.Classes.Enums;
using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using ObvaRen.Revit.FramingExtensions4D.Forms.RP;
using Autodesk.Revit.DB.Structure;
using System;
using System.Linq;
using ObvaRen.Revit.WPFStyles.ObservableCollections;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds twenty node objects, one per settings branch, plus a host type and a configuration
    /// type. The properties are plain wrappers with no change notification, so the factories mutate
    /// the nodes in place and SetTo copies the references.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// The parameterless constructor never changes this FloorFrame default, so new
        /// TreeNodesInfoVM() reports a floor host. With Ct at Wood, GetPreviewImage would then add
        /// the "Floor" prefix.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// Left at the enum's default value until a factory or SetTo assigns it. The WallFrame path
        /// of the two-argument constructor never sets it.
        /// </summary>
        private ConfigurationType _ct;

        /// <summary>
        /// Field initializers run for each instance before any constructor body, so every
        /// TreeNodesInfoVM gets its own node objects. The factories can mutate them without
        /// touching other trees, until SetTo makes two trees share the same nodes.
        /// </summary>
        private TreeNodeInfoVM _commonSettings =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
                "CommonSettings", "WallFrame");

        /// <summary>
        /// The parameterless constructor replaces this literal caption with the host string plus
        /// the localized framing word, or with the roof caption.
        /// </summary>
        private TreeNodeInfoVM _wallFraming =
            new TreeNodeInfoVM("Wall Framing",
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
                "WallFraming", "OpeningFrame");

        private TreeNodeInfoVM _windowFraming =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png",
                "WindowFraming",
                "WindowFraming"
            );


        private TreeNodeInfoVM _doorFraming =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png",
                "DoorFraming", "DoorFraming");

        private TreeNodeInfoVM _openingFraming =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png",
                "OpeningFraming", "OpeningFrame");


        /// <summary>
        /// The parameterless constructor overwrites the L, T and V captions given here with
        /// localized strings. F changes there from the free-end key to globalCaptionFConnection.
        /// </summary>
        private TreeNodeInfoVM _lConnection =
            new TreeNodeInfoVM("L Connection",
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png",
                "LConnection", "OpeningFrame");

        private TreeNodeInfoVM _tConnection =
            new TreeNodeInfoVM("T Connection",
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png",
                "TConnection", "OpeningFrame");

        private TreeNodeInfoVM _fConnection =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png",
                "FConnection", "OpeningFrame");

        private TreeNodeInfoVM _vConnection =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png",
                "VConnection", "OpeningFrame");

        private TreeNodeInfoVM _ridge =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png",
                "Ridge", "OpeningFrame");

        /// <summary>
        /// Nogging, Nogging2, VerticalNogging and the hole, detail and additional-element nodes all
        /// pass "Nogging" as the third string, so that value does not tell these nodes apart. The
        /// tab matching in SetTo picks each node by name in code and compares only the tab TAG.
        /// </summary>
        private TreeNodeInfoVM _nogging =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
                "Nogging", "Nogging");


        private TreeNodeInfoVM _nogging2 =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
                "Nogging", "Bridging");

        private TreeNodeInfoVM _verticalNogging =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png",
                "Nogging", "SecondaryNoggingNotAlternating");


        private TreeNodeInfoVM _cutOpenings =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png",
                "Nogging", "HorizontalServiceHoles");

        private TreeNodeInfoVM _horAdditionalElements =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png",
                "Nogging", "AddHorElement");

        private TreeNodeInfoVM _vertHolesElements =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
                "Nogging", "AddVerHoles");

        /// <summary>
        /// Created with the VerticalHoles icon and the same last string as DetailsOnHorElements.
        /// GetFloorInfo is the only method here that gives it another icon, and that icon is again
        /// the DetailsOnHorizontal image.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
                "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _detailsOnHorElements =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png",
                "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _verAdditionalElements =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png",
                "Nogging", "AddVerElement");

        private TreeNodeInfoVM _brace =
            new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"),
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png",
                "Brace", "Bracing");


        /// <summary>
        /// In this class, Ft is read only by GetPreviewImage and copied by SetTo. Assigning it
        /// rebuilds no node, so a later change only moves the prefix choice for Wood.
        /// </summary>
        public FrameHostType Ft
        {
            get => _ft;
            set => _ft = value;
        }

        /// <summary>
        /// Read by GetPreviewImage to choose the prefix and by SetTabNames, which passes it to
        /// GetTabName. The visibility helpers receive it too but do not read it.
        /// </summary>
        public ConfigurationType Ct
        {
            get => _ct;
            set => _ct = value;
        }

        /// <summary>
        /// Each node setter swaps the whole node reference, and SetTo(TreeNodesInfoVM) relies on
        /// this. The constructor's later writes to _nogging and _nogging2 therefore land on
        /// whichever nodes the fields point to after such a swap.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get => _commonSettings;
            set => _commonSettings = value;
        }

        public TreeNodeInfoVM WallFraming
        {
            get => _wallFraming;
            set => _wallFraming = value;
        }

        public TreeNodeInfoVM WindowFraming
        {
            get => _windowFraming;
            set => _windowFraming = value;
        }

        public TreeNodeInfoVM DoorFraming
        {
            get => _doorFraming;
            set => _doorFraming = value;
        }

        public TreeNodeInfoVM OpeningFraming
        {
            get => _openingFraming;
            set => _openingFraming = value;
        }

        public TreeNodeInfoVM LConnection
        {
            get => _lConnection;
            set => _lConnection = value;
        }

        public TreeNodeInfoVM TConnection
        {
            get => _tConnection;
            set => _tConnection = value;
        }

        public TreeNodeInfoVM FConnection
        {
            get => _fConnection;
            set => _fConnection = value;
        }

        public TreeNodeInfoVM VConnection
        {
            get => _vConnection;
            set => _vConnection = value;
        }

        public TreeNodeInfoVM Ridge
        {
            get => _ridge;
            set => _ridge = value;
        }


        public TreeNodeInfoVM Nogging
        {
            get => _nogging;
            set => _nogging = value;
        }

        public TreeNodeInfoVM Nogging2
        {
            get => _nogging2;
            set => _nogging2 = value;
        }

        public TreeNodeInfoVM VerticalNogging
        {
            get => _verticalNogging;
            set => _verticalNogging = value;
        }

        public TreeNodeInfoVM CutOpenings
        {
            get => _cutOpenings;
            set => _cutOpenings = value;
        }

        public TreeNodeInfoVM HorAdditionalElements
        {
            get => _horAdditionalElements;
            set => _horAdditionalElements = value;
        }

        public TreeNodeInfoVM VertHolesElements
        {
            get => _vertHolesElements;
            set => _vertHolesElements = value;
        }

        public TreeNodeInfoVM DetailsOnStud
        {
            get => _detailsOnStud;
            set => _detailsOnStud = value;
        }

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get => _detailsOnHorElements;
            set => _detailsOnHorElements = value;
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get => _verAdditionalElements;
            set => _verAdditionalElements = value;
        }

        public TreeNodeInfoVM Brace
        {
            get => _brace;
            set => _brace = value;
        }


        /// <summary>
        /// The order of steps matters here. The parameterless constructor runs first and sets the
        /// wall captions. For a non-wall host, the floor node set then replaces every node through
        /// SetTo. The steel block and the floor icon block that follow write into those replaced
        /// nodes.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Set before SetTo runs. For any non-wall ft, SetTo then copies the floor tree's
            // FloorFrame over it, so the value passed in survives only when ft is WallFrame.
            Ft = ft;
            // Only WallFrame is treated as the wall host here and throughout this class; any
            // other host takes the floor tree.
            if (ft != FrameHostType.WallFrame)
            {
                // GetFloorInfo builds a second instance, which runs the parameterless constructor
                // again and reads GLOBAL_STATE again. That temporary is dropped after SetTo, so
                // this object is left alone with the nodes it hands over. Ct also becomes Wood
                // here, while on the wall path Ct keeps its default.
                GetFloorInfo().SetTo(this);
            }

            // For steel, both nogging nodes get the Bridging icon and the "Nogging" TAG, and the
            // first node also gets the "Bridging" preview.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                // mt is read only by this check, so wood and any other non-steel material produce
                // identical trees. Steel changes nothing outside the two nogging nodes.
                _nogging.TAG = "Nogging";

                _nogging.PreviewResourceImage =
                    "Bridging";
                _nogging2.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }

            // This assignment is outside the steel check, so Nogging2 always previews "Bridging"
            // whatever the material. On floor hosts it overwrites the "Floor"-prefixed preview
            // that GetFloorInfo set.
            _nogging2.PreviewResourceImage =
                "Bridging";

            // Runs after the steel block, so on a floor host the floor nogging icons win over the
            // steel Bridging icons. Only the icons are replaced; the steel TAG survives.
            if (ft != FrameHostType.WallFrame)
            {
                _nogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
                // Example: a floor host with Steel ends with Nogging TAG "Nogging", the
                // FloorFrame\Noging.png icon and the "Bridging" preview. A wall host with Steel
                // keeps the Bridging.png icon on both nogging nodes.
                _nogging2.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Reads GLOBAL_STATE while building the object, so the wall caption depends on the current
        /// host and on whether the tool is in roof mode when this is constructed.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // GetFrameHostString comes from global state, not from any constructor argument. A
            // floor tree built while another host is active in GLOBAL_STATE therefore gets that
            // host's word, joined to the localized framing word by one space.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " +
                                       FramingLocalizationUtils.GetString("globalCaptionFraming");
            // Roof mode replaces the whole caption, so the host string computed above is
            // discarded.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName =
                    FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            }

            // Every constructor and factory here goes through this parameterless constructor
            // first, so all trees start with these four localized connection captions in place of
            // the initializer values.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }

        /// <summary>
        /// Builds the floor tree on a fresh parameterless instance: Ft FloorFrame, Ct Wood,
        /// FloorFrame icons for every node, floor captions for the detail and hole nodes, and
        /// preview keys with the "Floor" prefix. It does not call the two-argument constructor, so
        /// the steel handling and the Nogging2 preview reset happen only when that constructor
        /// calls this method.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            var res = new TreeNodesInfoVM();

            res.Ft = FrameHostType.FloorFrame;
            res.Ct = ConfigurationType.Wood;

            res.CommonSettings.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";

            res.WallFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";

            res.WindowFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";

            res.DoorFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";

            res.OpeningFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";

            res.LConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";

            res.TConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";

            res.FConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";

            res.VConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";

            res.Ridge.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";

            res.Nogging.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";

            res.Nogging2.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";


            // VerticalNogging reuses the ContinuousNoging icon that Nogging2 gets just above.
            res.VerticalNogging.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";

            res.Brace.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";

            res.HorAdditionalElements.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";

            res.VerAdditionalElements.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";

            res.CutOpenings.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";

            res.DetailsOnHorElements.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";

            // DetailsOnStud and DetailsOnHorElements end up with the same floor icon path.
            res.DetailsOnStud.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";

            res.VertHolesElements.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";


            // Set before the prefixing below and excluded from it, so this key stays as written.
            res.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // This is the same key the field initializer already used, so the floor tree leaves
            // this caption as it was.
            res.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");

            // The floor detail and hole nodes take their own localization keys ending in "Floor"
            // in place of the wall keys.
            res.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            res.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            res.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            res.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            // Only these six visibility flags are written. Every other node keeps the IsVisible
            // value its TreeNodeInfoVM started with.
            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;

            // Ridge is shown on floors and given a floor caption. The log and nailer trees build
            // on the wall tree and never pass through this method.
            res.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");


            // Each line runs once per call on a freshly built object, so the "Floor" prefix is
            // never doubled.
            var floorPrefix = "Floor";
            // String concatenation treats a null key as empty, so a node whose preview is null
            // ends up with just "Floor".
            res.WallFraming.PreviewResourceImage = floorPrefix + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = floorPrefix + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = floorPrefix + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = floorPrefix + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage = floorPrefix + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage = floorPrefix + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage = floorPrefix + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage = floorPrefix + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage = floorPrefix + res.Ridge.PreviewResourceImage;
            res.Nogging.PreviewResourceImage = floorPrefix + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage = floorPrefix + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage = floorPrefix + res.VerticalNogging.PreviewResourceImage;
            // Brace keeps its preview key unprefixed.


            return res;
        }

        /// <summary>
        /// Builds the log tree on top of a wall-host tree, because the constructor is passed
        /// WallFrame no matter what ft is; the ft argument is not read. Sets Ct to WoodLog. All
        /// connection nodes are shown and Ridge and Brace are hidden.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // WallFrame with the default Wood material means no floor copy and no steel branch,
            // and Nogging2 arrives with the "Bridging" preview that is replaced below. Ft
            // therefore stays WallFrame here, and so does every siding, vertical-siding and batten
            // tree built from this one, whatever ft those factories were given.
            var info = new TreeNodesInfoVM(FrameHostType.WallFrame);
            info.Ct = ConfigurationType.WoodLog;
            info.CommonSettings.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            // GetPreviewImage never reads CommonSettings, so this key is only what the node itself
            // carries.
            info.CommonSettings.PreviewResourceImage = "LogWallFrame";

            info.WallFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";

            info.WindowFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            info.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

            info.DoorFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            info.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

            info.OpeningFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            info.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

            info.LConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";

            info.TConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";


            info.FConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";


            info.VConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";


            info.Ridge.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";

            info.Nogging.PreviewResourceImage = "LogOpeningFrame";
            info.Nogging.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";

            info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            info.Nogging2.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";

            info.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            info.VerticalNogging.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A fixed English caption, not a localized one. GetSidingInfo and GetBattenInfo
            // overwrite it.
            info.Nogging.DisplayName = "Wood Log";
            info.Brace.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Brace is hidden here without condition, and so is Ridge below. Siding-based trees
            // later recompute both through IsConcreteVisible.
            info.Brace.IsVisible = false;

            info.Ridge.IsVisible = false;
            info.LConnection.IsVisible = true;
            info.TConnection.IsVisible = true;
            info.VConnection.IsVisible = true;
            info.FConnection.IsVisible = true;
            // Among the hole, detail and additional-element nodes, only HorAdditionalElements
            // stays visible for logs. WallFraming, the opening nodes and the three nogging nodes
            // keep the visibility of the wall tree.
            info.CutOpenings.IsVisible = false;
            info.HorAdditionalElements.IsVisible = true;

            info.DetailsOnStud.IsVisible = false;
            info.VerAdditionalElements.IsVisible = false;
            info.VertHolesElements.IsVisible = false;
            info.DetailsOnHorElements.IsVisible = false;

            // Overrides the "LogOpeningFrame" door preview set above. The last write to
            // DoorFraming wins.
            info.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

            info.LConnection.PreviewResourceImage = "LogOpeningFrame";
            info.TConnection.PreviewResourceImage = "LogOpeningFrame";
            info.FConnection.PreviewResourceImage = "LogOpeningFrame";
            info.VConnection.PreviewResourceImage = "LogOpeningFrame";


            // Replaces the log nogging icon for Nogging2 set above with the generic nogging icon.
            info.Nogging2.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return info;
        }

        /// <summary>
        /// Builds the nailer tree on a wall-host tree, so ft is not read, and takes Ct from ct.
        /// Horizontal nogging visibility follows IsConcreteVisible.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType ct)
        {
            // Uses the same wall base as the log tree, but takes its icons from the Nail folder
            // and Ct from the caller. GetPreviewImage adds a prefix only when ct is one of its
            // listed types; for example, Nailer gives keys with no prefix.
            var info = new TreeNodesInfoVM(FrameHostType.WallFrame);
            info.Ct = ct;
            info.CommonSettings.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            info.CommonSettings.PreviewResourceImage = "NailerWallFrame";

            info.WallFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";

            info.WindowFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";

            info.DoorFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";

            info.OpeningFraming.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";

            info.LConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";

            info.TConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";


            info.FConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";


            info.VConnection.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";


            info.Ridge.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";

            info.Nogging.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";

            info.Nogging2.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";

            info.VerticalNogging.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";

            info.Brace.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            info.Brace.IsVisible = false;

            // Example: with the concrete tool active and OPEN_ALL_TREE off, Nogging is hidden and
            // only Nogging2 shows. In any other state both show.
            info.Nogging.IsVisible = IsHorizontalNoggingVisible(info.Ct);
            info.Nogging2.IsVisible = true;

            // TConnection is set hidden here and shown again just below; only the later value
            // takes effect.
            info.TConnection.IsVisible = false;
            // Ridge, LConnection, FConnection and VConnection visibility is not written in this
            // method, so they keep the wall tree's values.
            info.DetailsOnStud.IsVisible = false;
            info.CutOpenings.IsVisible = false;
            info.HorAdditionalElements.IsVisible = true;
            info.VerAdditionalElements.IsVisible = false;
            info.VertHolesElements.IsVisible = false;
            info.DetailsOnHorElements.IsVisible = false;

            info.TConnection.IsVisible = true;

            return info;
        }

        /// <summary>
        /// Builds on the siding tree, so for a non-wall ft it also inherits the flooring branch,
        /// then overrides previews and icons for vertical siding. Of the repeated ResourceImage
        /// writes, only the last one on each node takes effect.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // The siding tree brings Ct Siding and the WallFrame Ft of the log tree. Replacing Ct
            // below makes GetPreviewImage use the "VerticalSiding" prefix.
            var info = GetSidingInfo(ft);
            info.Ct = ConfigurationType.VerticalSiding;
            info.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            info.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            info.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            info.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            info.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            info.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            // Nogging2 gets the generic nogging icon for both hosts, which replaces the flooring
            // icon that siding chose on floors. Its caption is not touched, so floors keep
            // "Flooring".
            info.Nogging2.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";


            // Both horizontal previews move to the log opening key for both hosts. On walls this
            // replaces the "NoggingNotAlternating" preview that siding gave Nogging2.
            info.Nogging.PreviewResourceImage = "LogOpeningFrame";
            info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            info.VerticalNogging.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            info.VerticalNogging.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // CommonSettings gets the vertical-nogging icon on both hosts, replacing the flooring
            // icon on floors. WindowFraming and VConnection previews are not touched and keep the
            // siding values.
            info.CommonSettings.ResourceImage =
                "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return info;
        }

        /// <summary>
        /// Siding starts from the log tree and then splits on host. A non-wall host gets flooring
        /// icons, captions and visibility. A wall host keeps the log connections visible and uses
        /// vertical-siding icons. The lines after the branch apply to both hosts.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Starts from the log tree, so Ft WallFrame and all the log settings come along. Ct
            // changes from WoodLog to Siding, and GetPreviewImage gives both the same "Log"
            // prefix.
            var info = GetLogInfo(ft);
            info.Ct = ConfigurationType.Siding;
            info.CommonSettings.PreviewResourceImage = "SidingWallFrame";

            // Both hosts start with these siding captions. The floor branch then replaces both
            // with the longitudinal and transverse flooring captions.
            info.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            info.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");
            if (ft != FrameHostType.WallFrame)
            {
                info.CommonSettings.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Common_Settings.png";
                // The same value is written again further down in this branch.
                info.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                info.WallFraming.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Wall_Framing.png";

                info.WindowFraming.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Window_Framing.png";
                info.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

                info.DoorFraming.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Door_Framing.png";
                info.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

                info.OpeningFraming.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Opening_Framing.png";
                info.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";


                info.LConnection.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\L_Connections.png";

                info.TConnection.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\T_Connections.png";


                info.FConnection.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Free_End_Connection.png";


                info.VConnection.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\V_Connections.png";


                info.Ridge.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Ridge.png";

                info.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nodes use the flooring Common_Settings image as their icon, not
                // a nogging image.
                info.Nogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Common_Settings.png";

                info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                info.Nogging2.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Common_Settings.png";

                info.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                info.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\FLFlooring.png";
                // A fixed English caption used on floors only. On walls Nogging2 keeps the
                // localized caption from its field initializer, because the log tree never renames
                // it.
                info.Nogging2.DisplayName = "Flooring";
                info.Brace.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Bracing.png";
                info.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // WallFraming, WindowFraming and FConnection are forced visible, while
                // DoorFraming, LConnection, VConnection and TConnection are hidden. This undoes
                // the log tree's visible connections except F.
                info.WallFraming.IsVisible = true;
                info.WindowFraming.IsVisible = true;
                info.DoorFraming.IsVisible = false;
                info.LConnection.IsVisible = false;
                info.FConnection.IsVisible = true;
                // Ridge, horizontal nogging and later Brace visibility all go through
                // IsConcreteVisible, which ignores the configuration type passed in.
                info.Ridge.IsVisible = IsRidgeVisible(info.Ct);
                info.VConnection.IsVisible = false;
                info.TConnection.IsVisible = false;
                info.Nogging2.IsVisible = true;
                info.Brace.IsVisible = false;
                info.VerticalNogging.IsVisible = true;
                info.Nogging.IsVisible = IsHorizontalNoggingVisible(info.Ct);

                info.VerticalNogging.DisplayName =
                    FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                info.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");
                // The additional and cut-opening nodes use the same FloorFrame icon paths that
                // GetFloorInfo uses.
                info.VerAdditionalElements.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";

                info.HorAdditionalElements.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";

                info.CutOpenings.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            }
            else
            {
                // The wall branch writes the VerticalNogging icon twice. Only the
                // VerticalNoging.png path written a few lines later stays.
                info.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                info.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                info.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                info.Nogging2.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                info.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                info.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

                info.LConnection.PreviewResourceImage = "LogOpeningFrame";
                info.TConnection.PreviewResourceImage = "LogOpeningFrame";
                info.FConnection.PreviewResourceImage = "LogOpeningFrame";
                info.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // VConnection is not listed here and stays visible from the log tree.
                info.LConnection.IsVisible = true;
                info.FConnection.IsVisible = true;
                info.Ridge.IsVisible = IsRidgeVisible(info.Ct);
                info.TConnection.IsVisible = true;
            }

            // These run after both branches, so they override any visibility the branch set for
            // the same nodes; Ridge is recomputed to the same value.
            info.CutOpenings.IsVisible = true;
            info.Ridge.IsVisible = IsRidgeVisible(info.Ct);
            info.HorAdditionalElements.IsVisible = true;
            info.VerAdditionalElements.IsVisible = true;
            // Example: on a floor host the branch hid Brace, but this line sets it to
            // IsConcreteVisible, so Brace shows unless the concrete tool is active with
            // OPEN_ALL_TREE off.
            info.Brace.IsVisible = IsBraceVisible(info.Ct);
            info.DetailsOnStud.IsVisible = false;
            info.VertHolesElements.IsVisible = false;
            info.DetailsOnHorElements.IsVisible = false;
            return info;
        }

        /// <summary>
        /// The three wrappers take ct but do not read it. Because they all return
        /// IsConcreteVisible(), Ridge, Brace and horizontal nogging are shown or hidden together in
        /// every tree that uses them.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns true unless the concrete tool is active. OPEN_ALL_TREE forces it to true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            // Both globals are read at call time and the result is stored on the nodes. A tree
            // built before the concrete tool or OPEN_ALL_TREE changes keeps the old visibility
            // until it is rebuilt.
            return !GLOBAL_STATE.IsConcreteTool() ||GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// The batten tree builds on siding, so it inherits that tree's host split and visibility.
        /// It sets Ct to Batting, points most previews at batten keys, then branches on host again.
        /// The final VerticalNogging caption is applied to both hosts.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Inherits the siding tree, including its WallFrame Ft, its post-branch visibility,
            // and any floor-branch flooring icons not replaced below, such as the additional and
            // cut-opening icons.
            var info = GetSidingInfo(ft);
            info.Ct = ConfigurationType.Batting;
            info.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Both branches below overwrite this literal, so it never reaches the returned tree.
            info.Nogging.DisplayName = "Horizontal Siding";
            info.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            info.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            info.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            info.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            info.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            info.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            info.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            info.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            info.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            info.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            if (ft != FrameHostType.WallFrame)
            {
                info.CommonSettings.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Common_Settings.png";
                info.WallFraming.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Wall_Framing.png";

                info.WindowFraming.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Window_Framing.png";

                info.DoorFraming.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Door_Framing.png";

                info.OpeningFraming.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Opening_Framing.png";

                info.LConnection.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\L_Connections.png";

                info.TConnection.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\T_Connections.png";


                info.FConnection.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Free_End_Connection.png";


                info.VConnection.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\V_Connections.png";


                info.Ridge.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Ridge.png";

                info.Nogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Noging.png";

                info.Nogging2.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Noging.png";

                // On floors VerticalNogging uses the FloorFrame continuous-nogging icon, not an
                // image from the Floor_Batten folder.
                info.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";

                info.Brace.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Bracing.png";

                // Overrides the "SidingWallFrame" preview set earlier in this method for floor
                // hosts.
                info.CommonSettings.PreviewResourceImage = "BattenWallFrame";

                info.Nogging.DisplayName = "Batten";
                // On floors the L, T and F previews switch to the free-end batten key. VConnection
                // keeps the "BattenOpeningFrame" key set above.
                info.LConnection.PreviewResourceImage = "BattenFreeEnd";
                info.TConnection.PreviewResourceImage = "BattenFreeEnd";

                info.FConnection.PreviewResourceImage = "BattenFreeEnd";
                info.WallFraming.IsVisible = true;
                info.LConnection.IsVisible = false;
                info.FConnection.IsVisible = true;
                info.Ridge.IsVisible = IsRidgeVisible(info.Ct);
                info.TConnection.IsVisible = false;
                // Nogging2 is hidden on batten floors although siding showed it. WindowFraming,
                // DoorFraming, VConnection and Brace keep the values the siding tree gave them.
                info.Nogging2.IsVisible = false;
                info.VerticalNogging.IsVisible = true;
            }
            else
            {
                // The wall branch uses the log vertical nogging icon and the two localized nailer
                // captions for the horizontal nodes.
                info.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                info.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                info.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
                // Of the two Nogging icon writes, the HorizontalNailer one wins.
                info.Nogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                info.Nogging.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                // CommonSettings takes the same HorizontalNailer icon as Nogging.
                info.CommonSettings.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                info.Nogging2.ResourceImage =
                    "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                info.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                // TConnection and VConnection are not set here, so they stay visible from the
                // siding wall branch and the log tree.
                info.LConnection.IsVisible = true;
                info.FConnection.IsVisible = true;
                info.Ridge.IsVisible = IsRidgeVisible(info.Ct);
            }

            // Applies to both hosts. It replaces the globalCaptionVerticalSiding caption from
            // siding and, on floors, the longitudinal flooring caption.
            info.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            return info;
        }

        /// <summary>
        /// Copies the node references, not clones, into the target. Afterwards both objects share
        /// the same TreeNodeInfoVM instances, so a later change to a node through one object shows
        /// through the other. A null target is ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM treeInfo)
        {
            // A null target copies nothing, not even Ct and Ft.
            if (treeInfo != null)
            {
                treeInfo.Ct = Ct;
                // Ft and Ct are copied too. This is why the two-argument constructor ends with
                // FloorFrame and Wood for every non-wall host.
                treeInfo.Ft = Ft;
                // Each assignment replaces the target's own node through its property setter, so
                // the target no longer refers to the nodes it had before.
                treeInfo.CommonSettings = CommonSettings;
                treeInfo.WallFraming = WallFraming;
                treeInfo.WindowFraming = WindowFraming;
                treeInfo.DoorFraming = DoorFraming;
                treeInfo.OpeningFraming = OpeningFraming;
                treeInfo.LConnection = LConnection;
                treeInfo.TConnection = TConnection;
                treeInfo.FConnection = FConnection;
                treeInfo.VConnection = VConnection;
                treeInfo.Ridge = Ridge;
                treeInfo.Nogging = Nogging;
                treeInfo.Nogging2 = Nogging2;
                treeInfo.VerticalNogging = VerticalNogging;
                treeInfo.Brace = Brace;
                treeInfo.CutOpenings = CutOpenings;
                treeInfo.HorAdditionalElements = HorAdditionalElements;
                treeInfo.VerAdditionalElements = VerAdditionalElements;
                treeInfo.VertHolesElements = VertHolesElements;
                treeInfo.DetailsOnHorElements = DetailsOnHorElements;
                treeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Copies every node onto the tab whose TAG matches. Each lookup runs in its own try block,
        /// so a throwing tab leaves the later ones unaffected. The tab tags are matched exactly and
        /// are not always the property names: "VerHoleElements" maps to VertHolesElements, and both
        /// "Nogging"/"Bridging" and "Nogging2"/"Bridging2" map to the same node, so a steel tree
        /// tagged "Bridging" gets the nogging caption and icon.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs)
        {
            try
            {
                // FirstOrDefault takes only the first tab with a given TAG, so later tabs with the
                // same tag are left as they were. A missing tag yields null, which the private
                // overload skips. If treeTabs itself is null, every lookup throws and each catch
                // swallows the error, so nothing changes.
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch
            {
            }

            // Bridging tabs reuse the Nogging node, so they show the same caption and icon as
            // "Nogging".
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch
            {
            }

            try
            {
                // The string == here is an ordinal, case-sensitive comparison, so a tab tag that
                // differs only in case matches nothing.
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch
            {
            }

            // The tab tag is "VerHoleElements", while the node is VertHolesElements; renaming
            // either side breaks this match silently.
            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch
            {
            }

            try
            {
                SetTo(treeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pushes one node's caption and icon onto a tree tab. A missing tab (null) is skipped, and
        /// any exception from the tab's setters is swallowed, so one failing tab never stops the
        /// others from updating. Visibility is copied only when OPEN_ALL_TREE is off, so in that
        /// mode every tab keeps whatever visibility it already had.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    // Name is written first. If nodeInfo is null, the first read throws and
                    // nothing changes. If a later setter throws, Name stays updated while the
                    // image and visibility do not.
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Picks the preview key for a member. The prefix comes from Ct: Wood gets "Floor" only for
        /// non-wall hosts, and Nailer or any unlisted type gets no prefix. Opening tags are matched
        /// on stud type, and any other tag falls to plate and stud keys. For example, Ct=WoodLog
        /// with tag "DoorFraming" and KingStud gives "LogDoorFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // Example: the floor tree has Ct Wood and Ft FloorFrame, so tag "WindowFraming" with
            // HeaderStud gives "FloorWindowFraming_Header". The same call on a Wood tree with Ft
            // WallFrame gives "WindowFraming_Header".
            var prefix = "";
            switch (Ct)
            {
                case ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case ConfigurationType.WoodLog:
                // Siding shares the "Log" prefix, so siding trees look up log pictures. Example:
                // Ct Siding with TopStud under any non-opening tag gives
                // "LogWallFraming_Top_Plate".
                case ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
                case ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }

                    break;
            }

            try
            {
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                    case "DoorFraming":

                        // Door tags have their own picture set, while window and opening tags
                        // share the window set.
                        if (tag == "DoorFraming")
                        {
                            switch (studType)
                            {
                                // A top-support header uses the same door header picture as an
                                // ordinary header.
                                case StudType.HeaderStud:
                                case StudType.TopSupportHeaderStud:
                                    return prefix + "DoorFraming_Header";
                                case StudType.KingStud:
                                    return prefix + "DoorFraming_King_Studs";
                                // Door sills share the window sill picture.
                                case StudType.SillStud:
                                    return prefix + "WindowFraming_Sill";
                                case StudType.TrimmerStud:
                                    return prefix + "DoorFraming_Trimmer_Studs";
                                case StudType.TopTrimmerStud:
                                    return prefix + "DoorFraming_Top_Trimmer_Studs";
                                case StudType.TopCrippleStud:
                                    return prefix + "DoorFraming_Top_Cripple_Studs";
                            }

                            // A stud type with no door-specific picture falls back to the node's
                            // own preview key, which carries no prefix.
                            return DoorFraming.PreviewResourceImage;
                        }

                        // Example: Ct Batting with tag "OpeningFraming" and KingStud gives
                        // "BattenWindowFraming_King_Studs".
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return prefix + "WindowFraming_Header";
                            case StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopSupportHeaderStud:
                                return prefix + "WindowFraming_Header";
                        }

                        // Returns the key stored on the WindowFraming node as the factory left it,
                        // without the prefix computed above. For example, TopStud under a window
                        // tag lands here.
                        return WindowFraming.PreviewResourceImage;
                    default:
                        // A null tag also lands here, because a string switch matches no constant
                        // case for null.
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // Only BottomStud looks at the tag again, and the strings must
                                // match exactly, including the double underscore in the not-cut
                                // key. Example: Ct VerticalSiding with tag "Bottom_Plate_Cut"
                                // gives "VerticalSidingWallFraming_Bottom_Plate_Cut". Any other
                                // tag gives the plain bottom-plate key.
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }
                            // Nogging previews use the tag itself as the key. For example,
                            // Ct=Batting with tag "Bridging" gives "BattenBridging".
                            case StudType.NoggingStud:
                                // With a null tag the result is just the prefix, because
                                // concatenating null adds nothing.
                                return prefix + tag;
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            // WallEndFEnd and any unlisted stud type share the generic opening
                            // picture for the prefix.
                            case StudType.WallEndFEnd:
                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch
            {
            }

            // Reached only if the switch throws; every path inside it returns.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Recomputes the display name of each rule inside the tree tabs. The detail, hole and
        /// additional-element tabs keep their names. Rules tagged CustomDisplayName are skipped
        /// entirely, and custom header or trimmer rules keep their names but their nested rules are
        /// still renamed. Errors are swallowed per tab and per nested list, so one broken tab does
        /// not stop the rest.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs,
            Autodesk.Revit.DB.Structure.StructuralMaterialType mt)
        {
            try
            {
                // A null collection skips all work. Each tab has its own try, so an exception ends
                // the rest of that tab's rules but not the next tab.
                if (treeTabs != null)
                {
                    foreach (var tab in treeTabs)
                    {
                        try
                        {
                            // A null tab is skipped through the ?. check. Only the five tags
                            // listed here are left alone, so VerAdditionalElements, CutOpenings
                            // and every other tab with a provider are renamed.
                            if (tab?.RuleParamProvider != null && tab.TAG != "DetailsOnHorElements" &&
                                tab.TAG != "VerHoleElements" && tab.TAG != "DetailsOnStud" &&
                                tab.TAG != "AdditionalDetails" && tab.TAG != "HorAdditionalElements")
                            {
                                // A null rule throws on rule.TAG and ends this tab's loop through
                                // the per-tab catch. The nested loop below checks for null
                                // instead.
                                foreach (var rule in tab.RuleParamProvider)
                                {
                                    if (rule.TAG == "CustomDisplayName")
                                    {
                                        continue;
                                    }


                                    // Rules with these three tags keep their names, but the
                                    // double-tab check below still runs for them.
                                    if (rule.TAG != "CustomHeaderSill" && rule.TAG != "JoinedOpeningBottomTrimmer" && rule.TAG != "JoinedTrimmerCustomType")
                                    {
                                        // The base name is rebuilt from the tag, group name and
                                        // stud type every time, never from the old DisplayName.
                                        // Calling SetTabNames again therefore does not stack index
                                        // suffixes.
                                        rule.DisplayName = GetTabName(Ct, rule.TAG, rule.GroupName, rule.StudsType, mt);
                                        // Nogging rows get a Roman numeral from their index
                                        // appended after the base name, so each nogging row is
                                        // named from its own index.
                                        if (rule is NoggingInfoVM)
                                        {
                                            rule.DisplayName +=
                                                NoggingInfoVM.GetRomanNumberFromIndex((rule as NoggingInfoVM).Index);
                                        }

                                        if (rule is NoggingBlockVm)
                                        {
                                            rule.DisplayName += (rule as NoggingBlockVm).GetIndexString();
                                        }
                                    }

                                    // Double-tab opening rules hold nested rule lists inside
                                    // parameter values. Those nested rules are renamed with the
                                    // same rules, one level deep only.
                                    if (rule is DoubleTabOpeningRuleParameterProviderBase)
                                    {
                                        // A failure inside the nested lists is caught here, so the
                                        // top-level loop goes on with the next rule of the same
                                        // tab.
                                        try
                                        {
                                            foreach (var parameter in (rule as DoubleTabOpeningRuleParameterProviderBase)
                                                .RuleParameters)
                                            {
                                                // Only parameter values of this collection type are
                                                // walked. Any other value is ignored.
                                                if (parameter.ValueObject is
                                                    ObservableCollectionEx<IRuleParameterExtendedProvider>)
                                                {
                                                    foreach (var ruleNested in parameter.ValueObject as
                                                        ObservableCollectionEx<IRuleParameterExtendedProvider>)
                                                    {
                                                        // Nested rules skip only CustomHeaderSill and
                                                        // CustomDisplayName. Unlike at the top level, nested
                                                        // JoinedOpeningBottomTrimmer and
                                                        // JoinedTrimmerCustomType rules are renamed.
                                                        if (ruleNested != null && ruleNested.TAG != "CustomHeaderSill" &&
                                                            ruleNested.TAG != "CustomDisplayName")
                                                        {
                                                            ruleNested.DisplayName = GetTabName(Ct, ruleNested.TAG,
                                                                ruleNested.GroupName, ruleNested.StudsType, mt);
                                                            if (ruleNested is NoggingInfoVM)
                                                            {
                                                                ruleNested.DisplayName +=
                                                                    NoggingInfoVM.GetRomanNumberFromIndex(
                                                                        (ruleNested as NoggingInfoVM).Index);
                                                            }

                                                            if (ruleNested is NoggingBlockVm)
                                                            {
                                                                ruleNested.DisplayName += (ruleNested as NoggingBlockVm)
                                                                    .GetIndexString();
                                                            }
                                                        }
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

        /// <summary>
        /// Asks StudTypeUtilities for a name built from the stud type, configuration, material and
        /// tag. If the stud type is INVALID, the lookup returns blank, or the lookup throws, the
        /// caller's group name is used instead.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st,
            Autodesk.Revit.DB.Structure.StructuralMaterialType mt)
        {
            // ct is always the tree's Ct as passed by SetTabNames, not a type taken from each
            // rule. Example: StudType.INVALID returns defaultValue at once, without the lookup.
            try
            {
                if (st != StudType.INVALID)
                {
                    var res = ObvaRen.Revit.FramingExtensions4D.Classes.Mark.StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(res))
                    {
                        return res;
                    }
                }
            }
            catch
            {
            }

            // defaultValue is the rule's GroupName, which may itself be null or blank; no further
            // fallback is applied.
            return defaultValue;
        }
    }
}
