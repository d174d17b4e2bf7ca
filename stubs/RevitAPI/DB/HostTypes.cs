// Stand-in for the Revit API (Autodesk.Revit.DB.WallType, FloorType, CompoundStructure): a CAD
// host, not rebuilt. A host type keeps its layers, exterior side first, as a compound structure;
// the layers between the first and the last core layer are the core.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class WallType : HostObjAttributes
    {
        public WallType(Document document) : base(document) { }
    }

    public class FloorType : HostObjAttributes
    {
        public FloorType(Document document) : base(document) { }
    }

    public enum MaterialFunctionAssignment
    {
        None,
        Structure,
        Substrate,
        Insulation,
        Finish1,
        Finish2,
        Membrane,
        StructuralDeck,
    }

    public enum ShellLayerType
    {
        Exterior,
        Interior,
    }

    public class CompoundStructure
    {
        private readonly List<CompoundStructureLayer> _layers;
        private int _exteriorShellLayers;
        private int _interiorShellLayers;

        private CompoundStructure(IList<CompoundStructureLayer> layers)
        {
            _layers = layers.ToList();
        }

        public static CompoundStructure CreateSimpleCompoundStructure(IList<CompoundStructureLayer> layers) => new CompoundStructure(layers);

        public IList<CompoundStructureLayer> GetLayers() => _layers.ToList();

        public double GetWidth() => _layers.Sum(l => l.Width);

        /// <summary>Makes the given number of layers on that side shell layers, outside the core.</summary>
        public void SetNumberOfShellLayers(ShellLayerType shellLayerType, int numLayers)
        {
            if (shellLayerType == ShellLayerType.Exterior)
            {
                _exteriorShellLayers = numLayers;
            }
            else
            {
                _interiorShellLayers = numLayers;
            }
        }

        public int GetFirstCoreLayerIndex() => _exteriorShellLayers;

        public int GetLastCoreLayerIndex() => _layers.Count - 1 - _interiorShellLayers;
    }
}
