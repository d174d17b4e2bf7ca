using Autodesk.Revit.UI;

namespace Ac.Products
{
    /// <summary>
    /// The add-in itself: the package's first component.
    /// </summary>
    public static class CurrentComponent
    {
        public static Component Component => CurrentPackage.Package.Components[0];

        /// <summary>
        /// Marks the big button when an update is available.
        /// </summary>
        public static void SetBitmapForBidPushData(PushButtonData data, bool isUpdateRequired)
        {
            if (isUpdateRequired)
            {
                SetUpdateImage(data);
            }
        }

        /// <summary>
        /// Marks the main dropdown when an update is available.
        /// </summary>
        public static void SetBitmapForMainButton(Ac.Revit.Menu.DropDownButton button, bool isUpdateRequired)
        {
            if (isUpdateRequired)
            {
                button.LargeImage = ObvaRen.RoofSplit.Properties.Resources.RecommendedUpdate;
            }
        }

        private static void SetUpdateImage(ButtonData data)
        {
            data.LargeImage = ObvaRen.Utilities.ImageUtils.BitmapToImageSource(ObvaRen.RoofSplit.Properties.Resources.RecommendedUpdate);
            data.Image = data.LargeImage;
        }
    }
}
