/*
 * Supplies a settings tab for concrete detail dimensioning. It matches the steel variant but reads
 * VisibilityConcreteDetails. RefreshTabImages appends F, S and B in that order for each visible
 * view, so side and back gives HMCommonDimensioningSB.png and all three gives
 * HMCommonDimensioningFSB.png.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class HmCommonDimensioningInViewTabProvider: TreeViewTabProviderBase
    {
        public HmCommonDimensioningInViewTabProvider()
        {
            TAG = "HMCommonDimensioning";
            DisplayName = "Common Dimensioning In View";
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\HMCommonDimensioningSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = "HMCommonDimensioning";

				if (settings.VisibilityConcreteDetails.Front)
				{
					tabImage += "F";
				}

				if (settings.VisibilityConcreteDetails.Side)
				{
					tabImage += "S";
				}

				if (settings.VisibilityConcreteDetails.Back)
				{
					tabImage += "B";
				}

				tabImage += ".png";
				// The relative inner path is assigned last, so an exception while reading settings
				// leaves TabInnerImage unchanged.
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}
	}
}
