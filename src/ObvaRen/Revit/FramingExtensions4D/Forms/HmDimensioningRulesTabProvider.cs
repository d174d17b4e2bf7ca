/*
 * Supplies the concrete dimensioning rules tab. RefreshTabImages reads only one setting, so it
 * yields just two names: HMDimensioningRulesTL.png, or HMDimensioningRulesTLTD.png when
 * HostedOnlyTotalDimensionConrete is set.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class HmDimensioningRulesTabProvider: TreeViewTabProviderBase
    {
        public HmDimensioningRulesTabProvider()
        {
            TAG = "HMDimensioningRules";
            DisplayName = "Dimensioning Rules";
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\HMDimensioningRulesSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				var tabImage = "HMDimensioningRules";

				// TL is added unconditionally, ahead of the optional TD suffix.
				tabImage += "TL";

				if (settings.HostedOnlyTotalDimensionConrete)
				{
					tabImage += "TD";
				}

				tabImage += ".png";
				// Because this comes after the settings read, a failure keeps the prior image.
				TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
			}
			catch { }
		}
	}
}
