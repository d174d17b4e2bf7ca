/*
 * Supplies the rebar split-on-equality tab. Both image names are derived from TAG, so TAG must be
 * set before the side image path is built.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
	public class RebarSplitOnEqualityTabProvider : TreeViewTabProviderBase
	{
		public RebarSplitOnEqualityTabProvider()
		{
			TAG = "DimRebarsJointDimensions";
			DisplayName = "Split Dimensions on Equality";
			// Renaming TAG changes this side image name and, through RefreshTabImages, the inner
			// image name, for example DimRebarsJointDimensionsSide.png.
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\" + TAG + "Side.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = TAG;

				// When splitting is on, the name becomes DimRebarsJointDimensionsJ.png.
				if (settings.RebarsSplitOnEquality.SplitDimensionsOnEquality)
				{
					tabImage += "J";
				}

				tabImage += ".png";
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}
	}
}
