/*
 * XmlSerializer fills these properties from the configuration file; a missing or unreadable file
 * leaves the initial values.
 */
namespace ObvaRen.Utilities.AppDomainUtils
{
    /// <summary>
    /// The settings ConfigAppDomain reads.
    /// </summary>
    public class AppDomainConfig
    {
        public string Language { get; set; }

        public string HelpUrl { get; set; } = "https://help.obvaren.example/roofsplit/";

        public string UpdateFeed { get; set; }
    }
}
