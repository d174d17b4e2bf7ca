/*
 * Copies the material of the frame's main layer onto each beam of a wall frame, and only when a
 * global setting allows it. The constructor stores the framing manager, and
 * CopyMaterialToAllElements reads the material once through GetCurrentLayerMaterial and writes it
 * through FramingParameterUtils.
 */
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Features.Materials
{
    internal class LayerMaterialToElements
    {
        private const BuiltInParameter ComponentMaterialParameter = (BuiltInParameter)(-1005500);

        private readonly WallFramingManager _frameManager;

        public LayerMaterialToElements(WallFramingManager frameManager)
        {
            _frameManager = frameManager;
        }

        /// <summary>
        /// If is allowed by settings will copy material from current layer to all elements inside assembly
        /// </summary>
        public void CopyMaterialToAllElements()
        {
            if (GLOBAL_SETTINGS.CopyMaterialFromLayerToElements)
            {
                // A null manager or frame skips the copy without error.
                if (_frameManager?.Frame != null)
                {
                    // The material is read once before the loop, so every beam receives the same
                    // id, even InvalidElementId when the layer is missing.
                    var material = GetCurrentLayerMaterial();
                    foreach (FamilyInstance frameElement in _frameManager.Frame.GetAllFrameBeams(_frameManager.FrameHost.Document, true, false))
                    {
                        FramingParameterUtils.SetParameterValue(frameElement, ComponentMaterialParameter, material);
                    }
                }
            }
        }

        private ElementId GetCurrentLayerMaterial()
        {
            // Any null link in this chain falls through to InvalidElementId.
            if (_frameManager?.Frame?.LayerInfo?.MainLayer?.Layer != null)
            {
                return _frameManager.Frame.LayerInfo.MainLayer.Layer.MaterialId;
            }

            return ElementId.InvalidElementId;
        }
    }
}
