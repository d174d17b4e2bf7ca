/*
 * Defines the tabs of the smart-assembly settings tree and a few helper types. Each tab provider
 * sets its TAG, display name and side image as pack URIs in its constructor. Its RefreshTabImages
 * then builds the inner image file name from flags in a SmartAssembliesSettingsVM, so the picture
 * matches the current rebar dimensioning options. TagSettingsVM fills two category/tag-template
 * pairs from a Revit document. CutSorterConfigItem accepts or rejects a PositionType through
 * include and exclude flag sets, and its comparer treats two items as equal when both sets match.
 */
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop;
using ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using ObvaRen.Utilities.EnumUtils;
using ObvaRen.WorkshopDrawings.TextNote;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// This tab has a side image but no inner image.
    /// </summary>
    public class TagSettingsTabProvider : TreeViewTabProviderBase
    {
        public TagSettingsTabProvider()
        {
            TAG = "TagSettingsTabProvider";
            DisplayName = "Tag Settings";
            TabOutterImage = "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }

        /// <summary>
        /// The body is empty, so this tab keeps the images set in its constructor.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
        }
    }

    public class RebarDimensionCategoriesTabProvider : TreeViewTabProviderBase
    {
        public RebarDimensionCategoriesTabProvider()
        {
            TAG = "RebarReinforcementCategories";
            DisplayName = "Dimensioning";
            TabOutterImage = "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningSide.png";
            TabInnerImage = "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\Dimensioning.png";
        }

        /// <summary>
        /// The body is empty, so this tab keeps both images set in its constructor.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
        }
    }

    public class RebarParallelTabProvider : TreeViewTabProviderBase
    {
        public RebarParallelTabProvider()
        {
            TAG = "DimRebars";
            DisplayName = "Parallel to View Plane";
            // TAG is interpolated into the path, so the side image file is DimRebarsSide.png.
            TabOutterImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\{TAG}Side.png";
        }

        /// <summary>
        /// The inner image name is TAG, then the parallel-plane suffixes, an underscore, then the
        /// perpendicular-plane suffixes. For example, parallel distances on with host faces off,
        /// and perpendicular distances and host faces on, gives DimRebarsHVD_HVDE.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            // Any exception, such as a null settings or RebarSettings, is swallowed and leaves
            // TabInnerImage as it was.
            try
            {
                string post = TAG;
                if (settings.RebarSettings.ParallelToViewPlane.DistancesBetweenRebars)
                {
                    post += "HVD";
                }
                if (settings.RebarSettings.ParallelToViewPlane.IncludeHostElementFaces)
                {
                    post += "E";
                }

                // The underscore is always added, so with all four flags off the name is
                // DimRebars_.png.
                post += "_";

                if (settings.RebarSettings.PerpendicularToViewPlane.DistancesBetweenRebars)
                {
                    post += "HVD";
                }
                if (settings.RebarSettings.PerpendicularToViewPlane.IncludeHostElementFaces)
                {
                    post += "E";
                }
                post += ".png";


                TabInnerImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component/Forms/Resources/Images/SM/Tabs/{post}";
            }
            catch
            {
            }
        }
    }

    public class RebarParallelAndPerpendicularTabProvider : TreeViewTabProviderBase
    {
        public RebarParallelAndPerpendicularTabProvider()
        {
            TAG = "RebarParallelAndPerpendicular";
            DisplayName = "Common Dimensioning In View";
            TabOutterImage = "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimRebarsSide.png";
        }

        /// <summary>
        /// This builds the same file name as RebarParallelTabProvider, using the literal prefix
        /// DimRebars instead of TAG.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string post = "DimRebars";
                if (settings.RebarSettings.ParallelToViewPlane.DistancesBetweenRebars)
                {
                    post += "HVD";
                }
                if (settings.RebarSettings.ParallelToViewPlane.IncludeHostElementFaces)
                {
                    post += "E";
                }

                post += "_";

                if (settings.RebarSettings.PerpendicularToViewPlane.DistancesBetweenRebars)
                {
                    post += "HVD";
                }
                if (settings.RebarSettings.PerpendicularToViewPlane.IncludeHostElementFaces)
                {
                    post += "E";
                }
                post += ".png";


                TabInnerImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component/Forms/Resources/Images/SM/Tabs/{post}";
            }
            catch
            {
            }
        }
    }

    public class RebarPerpendicularTabProvider : TreeViewTabProviderBase
    {
        public RebarPerpendicularTabProvider()
        {
            TAG = "RebarPerpendicular";
            DisplayName = "Perpendicular to View Plane";
            TabOutterImage = "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimRebarsSide.png";
        }

        /// <summary>
        /// This also uses the DimRebars name scheme. Both the inner and the outer try swallow any
        /// exception, leaving TabInnerImage unchanged.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                try
                {
                    string post = "DimRebars";
                    if (settings.RebarSettings.ParallelToViewPlane.DistancesBetweenRebars)
                    {
                        post += "HVD";
                    }
                    if (settings.RebarSettings.ParallelToViewPlane.IncludeHostElementFaces)
                    {
                        post += "E";
                    }

                    post += "_";

                    if (settings.RebarSettings.PerpendicularToViewPlane.DistancesBetweenRebars)
                    {
                        post += "HVD";
                    }
                    if (settings.RebarSettings.PerpendicularToViewPlane.IncludeHostElementFaces)
                    {
                        post += "E";
                    }
                    post += ".png";


                    TabInnerImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\{post}";
                }
                catch
                {
                }
            }
            catch 
            {
            }
        }
    }

    public class RebarDimRulesTabProvider : TreeViewTabProviderBase
    {
        public RebarDimRulesTabProvider()
        {
            TAG = "DimRebarsRules";
            DisplayName = "Dimensioning Rules";
            // The side image resolves to DimRebarsRulesSide.png.
            TabOutterImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\{TAG}Side.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                try
                {
                    string post = TAG;

                    // Each check is an equality test on one PositioningRule value, so at most one
                    // of BR, NL or TL is appended. A rule value not listed here adds nothing.
                    if (settings.RebarSettings.CommonDimensioningInView.PositioningRule == RebarDimensionPositioningRules.BottomRight)
                    {
                        post += "BR";
                    }

                    if (settings.RebarSettings.CommonDimensioningInView.PositioningRule == RebarDimensionPositioningRules.NoRule)
                    {
                        post += "NL";
                    }

                    if (settings.RebarSettings.CommonDimensioningInView.PositioningRule == RebarDimensionPositioningRules.TopLeftRule)
                    {
                        post += "TL";
                    }

                    // The E suffix follows the rule code. For example, BottomRight with
                    // UseMaxDistance gives DimRebarsRulesBRE.png, and an unlisted rule without max
                    // distance gives DimRebarsRules.png.
                    if (settings.RebarSettings.CommonDimensioningInView.UseMaxDistance)
                    {
                        post += "E";
                    }
                    post += ".png";


                    TabInnerImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\{post}";
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
    }

    public class RebarParallelBarSetsInViewTabProvider : TreeViewTabProviderBase
    {
        public RebarParallelBarSetsInViewTabProvider()
        {
            TAG = "DimRebarsParallelSet";
            DisplayName = "Parallel Bar Sets";
            TabOutterImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\{TAG}Side.png";
        }

        /// <summary>
        /// The name is DimRebarsParallelSet plus HVD for distances and E for host faces. For
        /// example, both on gives DimRebarsParallelSetHVDE.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string post = TAG;
                if (settings.RebarSettings.ParallelBarSetsInView.DistancesBetweenRebars)
                {
                    post += "HVD";
                }

                if (settings.RebarSettings.ParallelBarSetsInView.IncludeHostElementFaces)
                {
                    post += "E";
                }
                post += ".png";


                TabInnerImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\{post}";
            }
            catch
            {
            }
        }
    }

    public class RebarSingleBarInViewTabProvider : TreeViewTabProviderBase
    {
        public RebarSingleBarInViewTabProvider()
        {
            TAG = "RebarSingle";
            DisplayName = "Put Dimensions for Single Bars";
            TabOutterImage = "pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimRebarsSingleSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                // The literal prefix differs from TAG. For example, distances on, outside-faces on
                // and host faces off gives DimRebarsSingleHVD_P.png.
                string post = "DimRebarsSingle";
                if (settings.RebarSettings.SingleBarInView.DistancesBetweenRebars)
                {
                    post += "HVD";
                }

                if (settings.RebarSettings.SingleBarInView.PutDimensionOnStraigthBarOutsideHostFaces)
                {
                    post += "_P";
                }
                if (settings.RebarSettings.SingleBarInView.IncludeHostElementFaces)
                {
                    post += "I";
                }
                post += ".png";


                TabInnerImage = $"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\{post}";
            }
            catch
            {
            }
        }
    }

    public class TagSettingsVM : SettingsVMBase
    {
        /// <summary>
        /// The field starts as an empty list, so TagCategoryItems is never null unless a caller
        /// assigns null.
        /// </summary>
        private List<TagSettingsPair> _tagCategoryItems = new List<TagSettingsPair>();
        public List<TagSettingsPair> TagCategoryItems
        {
            get
            {
                return _tagCategoryItems;
            }
            set
            {
                _tagCategoryItems = value;
            }
        }


        /// <summary>
        /// This constructor leaves TagCategoryItems empty and makes no document queries.
        /// </summary>
        public TagSettingsVM()
        {
        }
        public TagSettingsVM(Autodesk.Revit.DB.Document doc)
        {
           FillTagCategoryItems(doc);
        }


        /// <summary>
        /// Replaces TagCategoryItems with exactly two pairs filled the same way. Each pair gets its
        /// own lists, because every call queries the document again.
        /// </summary>
        private void FillTagCategoryItems(Document doc) 
        {
            TagCategoryItems = new List<TagSettingsPair>();

            TagSettingsPair pairA = new TagSettingsPair();
            TagSettingsPair pairB = new TagSettingsPair();

            // Each item is created before SetAllTemplates is called on it, since the call goes to
            // the new instance.
            pairA.Cat = new Classes.WorkShop.CategoryConfigItem();
            pairA.Cat.SetAllTemplates(GetAllTagtemplatesInDocument(doc), doc);

            pairA.ConfigItem = new Classes.WorkShop.TagTemplateConfigItem();
            pairA.ConfigItem.SetAllTemplates(TagTemplateConfigItem.GetAllTagTemplatesInDocument(doc), doc);


            pairB.Cat = new Classes.WorkShop.CategoryConfigItem();
            pairB.Cat.SetAllTemplates(GetAllTagtemplatesInDocument(doc), doc);

            pairB.ConfigItem = new Classes.WorkShop.TagTemplateConfigItem();
            pairB.ConfigItem.SetAllTemplates(TagTemplateConfigItem.GetAllTagTemplatesInDocument(doc), doc);


            TagCategoryItems.Add(pairA);
            TagCategoryItems.Add(pairB);
        }

        /// <summary>
        /// This method returns a "none" entry and the rebar, coupler and structural framing categories, sorted by name.
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static List<ElementIdAndName> GetAllTagtemplatesInDocument(Autodesk.Revit.DB.Document doc)
        {
            // Only these three categories are offered. The document must hold a category for each
            // of them, or the lookup below throws.
            List<BuiltInCategory> cats = new List<BuiltInCategory>();
            cats.Add(BuiltInCategory.OST_Rebar);
            cats.Add(BuiltInCategory.OST_Coupler);
            cats.Add(BuiltInCategory.OST_StructuralFraming);

            List<ElementIdAndName> templates = new List<ElementIdAndName>();
            try
            {
                // The InvalidElementId entry stands for no category selected.
                templates.Add(new ElementIdAndName(ElementId.InvalidElementId, Ac.Mui.Localization.GetString("globalListItemNone", "-- None --")));
                foreach (BuiltInCategory cat in cats)
                {
                    // The category's own ElementId is built from the BuiltInCategory, and its
                    // display name comes from the document's category settings.
                    templates.Add(new ElementIdAndName(new ElementId(cat), doc.Settings.Categories[cat].Name));
                }

                // Sorting by name moves the none entry to wherever its text falls alphabetically,
                // not always to the top.
                templates = templates.OrderBy(x => x.Name).ToList();
                
            }
            catch { }
            // If a category lookup throws, the list holds only the entries added before the
            // failure and is not sorted.
            return templates;
        }
    }

    /// <summary>
    /// Holds one category choice together with one tag template choice, as one row of tag settings.
    /// </summary>
    public class TagSettingsPair
    {
        private Classes.WorkShop.CategoryConfigItem _cat;

        private Classes.WorkShop.TagTemplateConfigItem _configItem;

        public Classes.WorkShop.CategoryConfigItem Cat { get => _cat; set => _cat = value; }

        public Classes.WorkShop.TagTemplateConfigItem ConfigItem { get => _configItem; set => _configItem = value; }
    }
    /// <summary>
    /// Two items are equal when both their include and exclude flag sets match. Either argument
    /// being null, including both, counts as unequal.
    /// </summary>
    public class CutSorterConfigItemComparer : IEqualityComparer<CutSorterConfigItem>
    {
        public bool Equals(CutSorterConfigItem x, CutSorterConfigItem y)
        {
            if (x == null || y == null)
            {
                return false;
            }

            return
                x.ExcludePositions == y.ExcludePositions
                &&
                x.IncludePositions == y.IncludePositions;
        }

        public int GetHashCode(CutSorterConfigItem obj)
        {
            // The hash is taken from the string of the combined flags. Equal items always hash
            // alike, but different items with the same union, such as include A and exclude B
            // versus include B and exclude A, also collide.
            return (obj.IncludePositions | obj.ExcludePositions).ToString().GetHashCode();
        }
    }

    /// <summary>
    /// A position filter made of two PositionType flag sets. Allow applies the include set first,
    /// then the exclude set.
    /// </summary>
    public class CutSorterConfigItem
    {
        private WorkshopDrawings.TextNote.PositionType _excludePositions;

        private WorkshopDrawings.TextNote.PositionType _includePositions;

        public CutSorterConfigItem()
        {
        }

        public CutSorterConfigItem(WorkshopDrawings.TextNote.PositionType includePositions, WorkshopDrawings.TextNote.PositionType excludePositions)
        {
            _includePositions = includePositions;
            _excludePositions = excludePositions;
        }

        public PositionType ExcludePositions { get => _excludePositions; set => _excludePositions = value; }

        public PositionType IncludePositions { get => _includePositions; set => _includePositions = value; }

        /// <summary>
        /// Returns true only when the position has at least one individual flag from
        /// IncludePositions and none from ExcludePositions. Any exception gives false.
        /// </summary>
        public bool Allow(PositionType position)
        {
            try
            {
                // The exclude test wins, so a position matching flags in both sets is rejected.
                if (
               (IncludePositions.GetIndividualFlags().Any(x => position.Has(x)))
               &&
               !(ExcludePositions.GetIndividualFlags().Any(x => position.Has(x)))
               )
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
