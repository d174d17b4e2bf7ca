/*
 * Tests the host-type link dialog's model, FrameHostTypesMegaConfig, built from the document and a
 * list of wall, floor and roof types. It covers finding the entry for a selected element's type,
 * the layer rows shown, and how Persist writes edits back so a new config reads them. Entries keep
 * the order of the types passed in, which is why indices 0 to 3 name the exterior wall, curtain
 * wall, floor and roof types.
 */
using System.Collections.Generic;
using System.Linq;
using Ac.Revit.Framing4D.UI.ViewModels.FrameHostTypes;
using Autodesk.Revit.DB;
using ObvaRen.ElementUtils;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;
using Xunit;

namespace ObvaRen.Tests.FramingUI
{
    public class HostTypeLinkTests
    {
        [Fact]
        public void The_single_selected_wall_floor_or_roof_preselects_its_own_listed_type_as_the_link_dialog_asks_for_it()
        {
            var model = new HostTypesModel();
            var config = new FrameHostTypesMegaConfig(model.Doc, model.Types);
            // Nothing is selected at first, so there is no element and no entry to preselect.
            Assert.Empty(SelectionUtils.GetElementsFromSelection(model.UiDoc));

            model.UiDoc.Selection.SetElementIds(new[] { model.Wall.Id });
            var wall = (Wall)SelectionUtils.GetElementsFromSelection(model.UiDoc).Single();
            Assert.Same(config.HostTypes[0], config.FindInConfig(wall.WallType));

            model.UiDoc.Selection.SetElementIds(new[] { model.Floor.Id });
            // The floor's type is fetched with HostObjectUtilities, while wall and roof types come
            // from WallType and RoofType.
            var floor = (CeilingAndFloor)SelectionUtils.GetElementsFromSelection(model.UiDoc).Single();
            Assert.Same(config.HostTypes[2], config.FindInConfig(HostObjectUtilities.GetHostObjectType(floor)));

            Assert.Same(config.HostTypes[3], config.FindInConfig(model.Roof.RoofType));
            Assert.Equal(new[] { "Exterior 650", "Storefront", "Joists 300", "Rafters 200" }, config.HostTypes.Select(t => t.Name));
        }

        [Fact]
        public void A_type_not_listed_finds_no_entry_and_nothing_is_preselected()
        {
            var model = new HostTypesModel();
            var config = new FrameHostTypesMegaConfig(model.Doc, new HostObjAttributes[] { model.WallType });

            // FindInConfig returns null, rather than throwing, for a type outside the list passed
            // in.
            Assert.Null(config.FindInConfig(model.RoofType));
        }

        [Fact]
        public void The_dialog_shows_each_layer_exterior_first_with_its_function_material_thickness_and_core_side()
        {
            var model = new HostTypesModel();
            var wall = new FrameHostTypesMegaConfig(model.Doc, model.Types).HostTypes[0];

            Assert.Equal("Basic Wall", wall.FrameHostTypeInfo.FamilyName);
            Assert.Equal("Exterior 650", wall.FrameHostTypeInfo.TypeName);
            // The total thickness is the sum of the layers: 0.1 + 0.5 + 0.05 = 0.65.
            Assert.Equal(0.65, wall.FrameHostTypeInfo.TotalThickness, 9);
            Assert.Equal(new List<MaterialFunctionAssignment> { MaterialFunctionAssignment.Finish1, MaterialFunctionAssignment.Structure, MaterialFunctionAssignment.Finish2 }, wall.LayerInfo.Select(l => l.Function).ToList());
            Assert.Equal(new[] { 0.1, 0.5, 0.05 }, wall.LayerInfo.Select(l => l.ThickensApi));
            Assert.Equal("Brick", wall.LayerInfo[0].Material.Name);
            Assert.Equal(model.Brick.Id.IntegerValue, wall.LayerInfo[0].Material.Id);
            // Only the structure layer is inside the core boundary, and only the first finish lies
            // on the exterior side of it.
            Assert.Equal(new[] { false, true, false }, wall.LayerInfo.Select(l => l.IsInCoreBoundary));
            Assert.Equal(new[] { true, false, false }, wall.LayerInfo.Select(l => l.IsExteriorFromCore));
        }

        [Fact]
        public void A_curtain_wall_type_without_layers_is_listed_with_no_rows_and_no_thickness()
        {
            var model = new HostTypesModel();
            var curtain = new FrameHostTypesMegaConfig(model.Doc, model.Types).HostTypes[1];

            Assert.Empty(curtain.LayerInfo);
            // With no layers the total thickness is 0.
            Assert.Equal(0, curtain.FrameHostTypeInfo.TotalThickness);
        }

        [Fact]
        public void Ok_persists_the_edited_links_on_the_types_and_the_next_dialog_shows_them_while_unsaved_edits_are_lost()
        {
            var model = new HostTypesModel();
            var config = new FrameHostTypesMegaConfig(model.Doc, model.Types);
            var core = config.HostTypes[0].LayerInfo[1];
            config.HostTypes[0].AllowDecompose = true;
            core.CreateWall = true;
            core.FramingLayerType = FrameLayerType.FrameSurface;
            core.ConfigurationGUID = "c-1";
            core.ConfigurationName = "Studs 400";
            config.HostTypes[2].LayerInfo[0].SheathingConfigurationName = "OSB";

            // Edits live only in this config object: a second config built before Persist still
            // shows AllowDecompose as false.
            Assert.False(new FrameHostTypesMegaConfig(model.Doc, model.Types).HostTypes[0].AllowDecompose);

            config.Persist();

            // Persist closes its own transaction, leaving the document no longer modifiable.
            Assert.False(model.Doc.IsModifiable);
            var reread = new FrameHostTypesMegaConfig(model.Doc, model.Types);
            var wall = reread.HostTypes[0];
            Assert.True(wall.AllowDecompose);
            // Untouched layers read back false, while thickness and core boundary read the same as
            // before the edits.
            Assert.Equal(new[] { false, true, false }, wall.LayerInfo.Select(l => l.CreateWall));
            Assert.Equal(FrameLayerType.FrameSurface, wall.LayerInfo[1].FramingLayerType);
            Assert.Equal("c-1", wall.LayerInfo[1].ConfigurationGUID);
            Assert.Equal("Studs 400", wall.LayerInfo[1].ConfigurationName);
            Assert.Equal(0.5, wall.LayerInfo[1].ThickensApi);
            Assert.True(wall.LayerInfo[1].IsInCoreBoundary);
            Assert.Equal("OSB", reread.HostTypes[2].LayerInfo[0].SheathingConfigurationName);
            Assert.Empty(reread.HostTypes[1].LayerInfo);
        }
    }
}
