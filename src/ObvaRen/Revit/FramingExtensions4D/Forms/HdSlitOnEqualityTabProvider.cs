/*
 * Supplies the steel split-on-equality tab. Both image names use the HDJointDimensions base rather
 * than the TAG. RefreshTabImages adds J when splitting is on, choosing between
 * HDJointDimensions.png and HDJointDimensionsJ.png.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class HdSlitOnEqualityTabProvider: TreeViewTabProviderBase
    {
        public HdSlitOnEqualityTabProvider()
        {
            TAG = "HDSlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\HDJointDimensionsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = "HDJointDimensions";

				if (settings.HostedSteelSplitOnEquality.SplitDimensionsOnEquality)
				{
					tabImage += "J";
				}

				tabImage += ".png";
				// Set only after the flag is read, so an exception from a null settings object or
				// sub-object keeps the earlier image.
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}
	}
}
