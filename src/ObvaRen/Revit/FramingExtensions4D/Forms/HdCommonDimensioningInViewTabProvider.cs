/*
 * Supplies a settings tab for steel detail dimensioning. The side image is a fixed pack URI set in
 * the constructor. RefreshTabImages rebuilds the inner image name from the steel visibility flags,
 * appending F, S and B in that order for each view that is on, so front and back only gives
 * HDCommonDimensioningFB.png and no views gives HDCommonDimensioning.png.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class HdCommonDimensioningInViewTabProvider: TreeViewTabProviderBase
    {
        public HdCommonDimensioningInViewTabProvider()
        {
            TAG = "HDCommonDimensioningInView";
            DisplayName = "Common Dimensioning In View";
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\HDCommonDimensioningSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = "HDCommonDimensioning";

				if (settings.VisibilitySteelDetails.Front)
				{
					tabImage += "F";
				}

				if (settings.VisibilitySteelDetails.Side)
				{
					tabImage += "S";
				}

				if (settings.VisibilitySteelDetails.Back)
				{
					tabImage += "B";
				}

				tabImage += ".png";
				// The inner image is a relative path, unlike the side image's pack URI. It is
				// assigned last, so an exception while reading settings leaves TabInnerImage as it
				// was.
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}
	}
}
