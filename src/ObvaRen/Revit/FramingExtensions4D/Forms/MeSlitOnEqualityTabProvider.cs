/*
 * Supplies the main element split-on-equality tab. Its images use the unprefixed JointDimensions
 * base. RefreshTabImages picks JointDimensionsJ.png when MainElementSplitOnEquality has splitting
 * on, and JointDimensions.png otherwise.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
	public class MeSlitOnEqualityTabProvider: TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";
		}

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = "JointDimensions";

				if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
				{
					tabImage += "J";
				}

				tabImage += ".png";
				// Assigned only after the flag is read, so an exception keeps the previous inner
				// image.
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}
	}
}
