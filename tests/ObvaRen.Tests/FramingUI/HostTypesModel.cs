/*
 * Builds an in-memory Revit document for the framing UI tests. It holds one wall, one floor and
 * one footprint roof, each switched to its own host type, plus a curtain wall type that no element
 * uses. The constructor creates everything inside a single transaction that it starts and commits.
 * Compound structures are set only on the wall and floor types; the curtain and roof types get
 * none here. Types gathers the four host types so tests can run over them.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ObvaRen.Tests.FramingUI
{
    /// <summary>
    /// A document with a wall, a floor and a roof, each of a type with layers, and a curtain wall
    /// type without layers.
    /// </summary>
    internal class HostTypesModel
    {
        public HostTypesModel()
        {
            Doc = new Document();
            UiDoc = new UIDocument(Doc);
            var transaction = new Transaction(Doc, "model");
            transaction.Start();
            // Brick is a plain element that serves as the material of the exterior finish layer.
            // It is added first so that its Id exists before the layer below refers to it.
            Brick = Doc.AddElement(new Element(Doc) { Name = "Brick" });
            WallType = Doc.AddElement(new WallType(Doc) { FamilyName = "Basic Wall", Name = "Exterior 650" });
            // The layers are listed from exterior to interior, with total width 0.1 + 0.5 + 0.05 =
            // 0.65. Only the Finish1 layer carries a material.
            var structure = CompoundStructure.CreateSimpleCompoundStructure(new List<CompoundStructureLayer>
            {
                new CompoundStructureLayer { Width = 0.1, Function = MaterialFunctionAssignment.Finish1, MaterialId = Brick.Id },
                new CompoundStructureLayer { Width = 0.5, Function = MaterialFunctionAssignment.Structure },
                new CompoundStructureLayer { Width = 0.05, Function = MaterialFunctionAssignment.Finish2 },
            });
            // One shell layer on each side makes the two finish layers the shells and leaves the
            // 0.5 Structure layer as the core.
            structure.SetNumberOfShellLayers(ShellLayerType.Exterior, 1);
            structure.SetNumberOfShellLayers(ShellLayerType.Interior, 1);
            WallType.SetCompoundStructure(structure);
            // The curtain wall type is added to the document but gets no compound structure and no
            // wall instance.
            CurtainType = Doc.AddElement(new WallType(Doc) { FamilyName = "Curtain Wall", Name = "Storefront" });
            FloorType = Doc.AddElement(new FloorType(Doc) { Name = "Joists 300" });
            // The floor type gets a single layer 1 wide with no function or material set.
            FloorType.SetCompoundStructure(CompoundStructure.CreateSimpleCompoundStructure(new List<CompoundStructureLayer> { new CompoundStructureLayer { Width = 1 } }));
            RoofType = Doc.AddElement(new RoofType(Doc) { Name = "Rafters 200" });
            Wall = Doc.AddElement(new Wall(Doc));
            // Each instance is added first and then pointed at its type by Id, so the type must
            // already be in the document at this step.
            Wall.ChangeTypeId(WallType.Id);
            Floor = Doc.AddElement(new Floor(Doc));
            Floor.ChangeTypeId(FloorType.Id);
            Roof = Doc.AddElement(new FootPrintRoof(Doc));
            Roof.ChangeTypeId(RoofType.Id);
            // Nothing is visible to tests until this commit; the constructor leaves no transaction
            // open.
            transaction.Commit();
        }

        public Document Doc { get; }
        public UIDocument UiDoc { get; }
        public Element Brick { get; }
        public WallType WallType { get; }
        public WallType CurtainType { get; }
        public FloorType FloorType { get; }
        public RoofType RoofType { get; }
        public Wall Wall { get; }
        public Floor Floor { get; }
        public FootPrintRoof Roof { get; }

        /// <summary>
        /// A new array is built on every read, in the fixed order wall, curtain, floor, roof.
        /// </summary>
        public HostObjAttributes[] Types => new HostObjAttributes[] { WallType, CurtainType, FloorType, RoofType };
    }
}
