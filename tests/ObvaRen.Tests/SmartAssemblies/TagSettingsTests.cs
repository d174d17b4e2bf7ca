/*
 * Exercises three parts of the smart-assemblies settings. First, the rebar tab providers pick
 * preview images from flags in a shared SmartAssembliesSettingsVM. Second, the tag settings page
 * is built from a Revit document's categories and tag family symbols, and a saved selection is
 * restored only while its element still exists. Third, the cut sorter filters positions with an
 * include set and an exclude set, and its comparer treats items with equal positions as
 * duplicates.
 */
using System.Linq;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using ObvaRen.WorkshopDrawings.TextNote;
using Xunit;

namespace ObvaRen.Tests.SmartAssemblies
{
    /// <summary>
    /// The rebar tabs, the tag settings page and the cut sorter.
    /// </summary>
    public class TagSettingsTests
    {
        [Fact]
        public void Rebar_previews_name_the_flags_of_their_bar_groups()
        {
            var settings = new SmartAssembliesSettingsVM();
            // The flags are set before any RefreshTabImages call, since each provider reads the
            // settings object when it refreshes and not afterwards.
            var rebars = settings.RebarSettings;
            rebars.ParallelToViewPlane.DistancesBetweenRebars = true;
            rebars.ParallelToViewPlane.IncludeHostElementFaces = true;
            rebars.PerpendicularToViewPlane.IncludeHostElementFaces = true;
            rebars.ParallelBarSetsInView.DistancesBetweenRebars = true;
            rebars.SingleBarInView.PutDimensionOnStraigthBarOutsideHostFaces = true;
            rebars.SingleBarInView.IncludeHostElementFaces = true;
            rebars.CommonDimensioningInView.PositioningRule = RebarDimensionPositioningRules.TopLeftRule;
            rebars.CommonDimensioningInView.UseMaxDistance = true;
            var parallel = new RebarParallelTabProvider();
            var common = new RebarParallelAndPerpendicularTabProvider();
            var perpendicular = new RebarPerpendicularTabProvider();
            var rules = new RebarDimRulesTabProvider();
            var sets = new RebarParallelBarSetsInViewTabProvider();
            var single = new RebarSingleBarInViewTabProvider();

            // All six providers refresh from the same settings instance, and each one reads only
            // the bar group it previews.
            parallel.RefreshTabImages(settings);
            common.RefreshTabImages(settings);
            perpendicular.RefreshTabImages(settings);
            rules.RefreshTabImages(settings);
            sets.RefreshTabImages(settings);
            single.RefreshTabImages(settings);

            // Both the parallel and the common provider are expected to return forward-slash
            // paths, while the other providers use backslashes, so these EndsWith checks also pin
            // down the separator.
            Assert.EndsWith("/Tabs/DimRebarsHVDE_E.png", parallel.TabInnerImage);
            Assert.EndsWith("/Tabs/DimRebarsHVDE_E.png", common.TabInnerImage);
            Assert.EndsWith(@"\Tabs\DimRebarsHVDE_E.png", perpendicular.TabInnerImage);
            Assert.EndsWith(@"\Tabs\DimRebarsRulesTLE.png", rules.TabInnerImage);
            Assert.EndsWith(@"\Tabs\DimRebarsParallelSetHVD.png", sets.TabInnerImage);
            Assert.EndsWith(@"\Tabs\DimRebarsSingle_PI.png", single.TabInnerImage);
        }

        [Fact]
        public void Tag_settings_offer_the_documents_categories_and_tag_types_and_keep_a_saved_choice_while_it_exists()
        {
            // Elements are added between Start and Commit. The tag symbol is kept so that its Id
            // can be compared after the selection is restored, and later used to delete it.
            var doc = new Document();
            var transaction = new Transaction(doc, "tags");
            transaction.Start();
            var tag = doc.AddElement(new FamilySymbol(doc) { Name = "Bar", FamilyName = "Rebar Tag", Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_RebarTags) });
            doc.AddElement(new FamilySymbol(doc) { Name = "Beam", FamilyName = "Framing", Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFraming) });
            transaction.Commit();

            var page = new TagSettingsVM(doc);

            // The document holds one tag symbol and one framing symbol, but the page is expected
            // to build two category/config pairs.
            Assert.Equal(2, page.TagCategoryItems.Count);
            var pair = page.TagCategoryItems[0];
            // Entries whose Id is InvalidElementId, such as the "-- None --" placeholder, are
            // dropped before the category names are compared.
            Assert.Equal(new[] { "Coupler", "Rebar", "StructuralFraming" }, pair.Cat.AllTemplates.Where(x => x.Id != ElementId.InvalidElementId).Select(x => x.Name));
            Assert.Equal("-- None --", pair.Cat.Selected.Name);
            // Only the symbol in the rebar tags category is offered, named as "Family: Type" after
            // the placeholder; the framing symbol is absent.
            Assert.Equal(new[] { "-- None --", "Rebar Tag: Bar" }, pair.ConfigItem.AllTemplates.Select(x => x.Name));

            pair.ConfigItem.Selected = pair.ConfigItem.AllTemplates[1];
            // A fresh item that holds only the saved SelectedId must find the matching template
            // again when SetAllTemplates reloads the document's list.
            var saved = new TagTemplateConfigItem { SelectedId = pair.ConfigItem.SelectedId };
            saved.SetAllTemplates(TagTemplateConfigItem.GetAllTagTemplatesInDocument(doc), doc);
            Assert.Equal(tag.Id, saved.Selected.Id);

            // Once the tag element is deleted, reloading the templates is expected to fall back to
            // an entry with InvalidElementId rather than keep the stale id.
            transaction.Start();
            doc.Delete(tag.Id);
            transaction.Commit();
            saved.SetAllTemplates(TagTemplateConfigItem.GetAllTagTemplatesInDocument(doc), doc);
            Assert.Equal(ElementId.InvalidElementId, saved.Selected.Id);
        }

        [Fact]
        public void Cut_sorter_admits_included_positions_unless_one_is_excluded()
        {
            // The first argument is the included set (Top, Left) and the second is the excluded
            // set (Bottom).
            var sorter = new CutSorterConfigItem(PositionType.Top | PositionType.Left, PositionType.Bottom);

            // Traced against this sorter: Left passes because it is included. Top|Right passes
            // because Top is included and Right is not excluded. Left|Bottom fails because Bottom
            // is excluded. Right fails because none of its flags is included. A sorter made with
            // the default constructor admits nothing, not even Top.
            Assert.True(sorter.Allow(PositionType.Left));
            Assert.True(sorter.Allow(PositionType.Top | PositionType.Right));
            Assert.False(sorter.Allow(PositionType.Left | PositionType.Bottom));
            Assert.False(sorter.Allow(PositionType.Right));
            Assert.False(new CutSorterConfigItem().Allow(PositionType.Top));
        }

        [Fact]
        public void Cut_sorter_comparer_removes_items_with_the_same_positions()
        {
            // The first two items have equal positions and collapse into one. The third swaps the
            // included and excluded positions, so the comparer counts it as different, which
            // leaves 2.
            var items = new[]
            {
                new CutSorterConfigItem(PositionType.Top, PositionType.Bottom),
                new CutSorterConfigItem(PositionType.Top, PositionType.Bottom),
                new CutSorterConfigItem(PositionType.Bottom, PositionType.Top),
            };

            Assert.Equal(2, items.Distinct(new CutSorterConfigItemComparer()).Count());
        }
    }
}
