/*
 * Supplies the smart dimensioning tab, with a display name looked up through Localization. Both
 * images are fixed pack URIs set in the constructor. RefreshTabImages leaves them unchanged, so
 * settings do not affect this tab's images.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Ac.Mui;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
	{
		public SmartDimensioningTabProvider()
		{
			TAG = "SmartDimensioningTabTemplate";
			DisplayName = Localization.GetString("globalCaptionSmartDimensions");
			TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\SmartDimensionsSide.png";
			// Unlike the other providers, the inner image here is a full pack URI set up front
			// rather than a relative path built later.
			TabInnerImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
		}
	}
}
