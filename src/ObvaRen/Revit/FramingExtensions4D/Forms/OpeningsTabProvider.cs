/*
 * Gives the Openings tab its fixed tag, display name and side image on construction, then lets
 * callers rebuild the inner tab image from the smart assemblies settings. RefreshTabImages builds
 * a file name from the positioning rule, the openings join flag and the cut threshold, and stores
 * it as a relative path.
 */
using System.ComponentModel;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Ac.Mui;

namespace ObvaRen.Revit.FramingExtensions4D.Forms
{
    public class OpeningsTabProvider : TreeViewTabProviderBase 
    {
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";
        } 

            /// <summary>
            /// Suffixes go in the order rule, join, then exactly one of "DO" or "DC". For example,
            /// NoRule, joined, threshold 6 gives "OpeningsNSJDO.png".
            /// </summary>
            public void RefreshTabImages(SmartAssembliesSettingsVM settings)
            {
                // If anything throws, such as a null settings object, the exception is swallowed
                // and TabInnerImage keeps its previous value.
                try
                {
                    string tabImage = "Openings";

                    // Any rule other than these two adds no rule suffix, so a joined setting with
                    // threshold 3 gives "OpeningsJDC.png".
                    if (settings.PositioningRule == DimensionPositioningRules.TopLeftShortest)
                    {
                        tabImage += "TL";
                    }
                    else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                    {
                        tabImage += "NS";
                    }

                    if (settings.JoinOpeningsInOneLine)
                    {
                        tabImage += "J";
                    }

                    // A threshold of exactly 4 still selects "DC". Only values above 4 select
                    // "DO".
                    if (settings.CutIsOpeningIfBiggerThen > 4)
                    {
                        tabImage += "DO";
                    }
                    else
                    {
                        tabImage += "DC";
                    }

                    tabImage += ".png";
                    // Unlike the pack URI used for the side image, this path is relative.
                    TabInnerImage = @"..\Resources\Images\SM\Tabs\" + tabImage;
                }
                catch
                { }
            }
        }
}
