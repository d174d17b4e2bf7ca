namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.SmartDetailData
{
    /// <summary>
    /// The smart-details settings that the smart-details tree hands to each tab's
    /// RefreshTabImages. The tabs read none of it: their pictures do not follow the settings.
    /// </summary>
    public class SmartDetailsConfiguration
    {
    }
}
