/*
 * Supplies the steel dimensioning rules tab. RefreshTabImages builds the inner image name from a
 * fixed base plus suffixes for two steel settings, keeping the side image fixed from construction.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class HdDimensioningRulesTabProvider: TreeViewTabProviderBase
    {
        public HdDimensioningRulesTabProvider()
        {
            TAG = "HDDimensioningRules";
            DisplayName = "Dimensioning Rules";
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\HDDimensioningRulesSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = "HDDimensioningRules";

				// TL is always added, so every name carries it. With both flags set the order
				// gives HDDimensioningRulesTLTDSL.png.
				tabImage += "TL";

                if (settings.HostedOnlyTotalDimensionSteel)
                {
					tabImage += "TD";
				}

                if (settings.HostedLinesInGeometryArePrioritySteel)
				{
					tabImage += "SL";
				}

				tabImage += ".png";
				// Assignment comes after every settings read, so an exception leaves the previous
				// inner image in place.
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}
	}
}
