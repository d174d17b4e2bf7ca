/*
 * Supplies the standard cuts tab. RefreshTabImages builds the inner image name from the
 * positioning rule and the cut join flags, keeping the side image fixed from construction. The
 * rule suffix and the join suffix are each optional and independent.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Ac.Mui;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class StandartCutsTabProvider : TreeViewTabProviderBase
	{
		public StandartCutsTabProvider()
		{
			TAG = "StandartCuts";
			DisplayName = "StandardCuts";
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";
		}

		/// <summary>
		/// Suffixes go in a fixed order, rule then join. For example, TopLeftShortest with both join flags
		/// set gives "StandartCutsTLJALL.png".
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = "StandartCuts";

				if (settings.PositioningRule == DimensionPositioningRules.TopLeftShortest)
				{
					tabImage += "TL";
				}
				else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
				{
					tabImage += "NS";
				}

				// JoinStandartAndNonStandartCuts is checked first, so JALL and J never appear
				// together. With both flags false and NoRule the name is StandartCutsNS.png.
				if (settings.JoinStandartAndNonStandartCuts)
				{
					tabImage += "JALL";
				}
				else if (settings.JoinStandartCuts)
				{
					tabImage += "J";
				}

				tabImage += ".png";
				// Set after all settings reads, so an exception leaves the previous inner image.
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}


	}
}
