/*
 * Supplies the concrete split-on-equality tab. Both image names use the HMJointDimensions base
 * instead of the TAG. RefreshTabImages chooses HMJointDimensionsJ.png when
 * HostedConcreteSplitOnEquality has splitting on, otherwise HMJointDimensions.png.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class HmSlitOnEqualityTabProvider: TreeViewTabProviderBase
    {
        public HmSlitOnEqualityTabProvider()
        {
            TAG = "HMSlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\HMJointDimensionsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = "HMJointDimensions";

				if (settings.HostedConcreteSplitOnEquality.SplitDimensionsOnEquality)
				{
					tabImage += "J";
				}

				tabImage += ".png";
				// Any exception from reading the settings chain skips this assignment, so the
				// earlier image stays.
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}
	}
}
