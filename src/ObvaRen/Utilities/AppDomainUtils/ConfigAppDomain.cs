namespace ObvaRen.Utilities.AppDomainUtils
{
    /// <summary>
    /// The suite's configuration, read from AppDomainConfig.xml in its settings folder.
    /// </summary>
    public static class ConfigAppDomain
    {
        public const string FileName = "AppDomainConfig.xml";

        /// <summary>
        /// The configured language code, or the given default when none is configured.
        /// </summary>
        public static string GetDesiredLanguage(string defaultLanguage)
        {
            var language = Read().Language;
            return string.IsNullOrWhiteSpace(language) ? defaultLanguage : language;
        }

        /// <summary>
        /// The address of a help page: the configured help address followed by the page.
        /// </summary>
        public static string GetHelpUrl(string page)
        {
            return Read().HelpUrl + page;
        }

        /// <summary>
        /// The configured file or address of the update feed; empty when none is configured.
        /// </summary>
        public static string GetUpdateFeed()
        {
            return Read().UpdateFeed ?? string.Empty;
        }

        private static AppDomainConfig Read()
        {
            return ApplicationData.DeserializeXml(typeof(AppDomainConfig), FileName) as AppDomainConfig ?? new AppDomainConfig();
        }
    }
}
