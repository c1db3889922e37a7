using System.Configuration;

namespace FT
{
    /// <summary>
    /// The portfolio captions, read from Web.config's appSettings on each use.
    /// </summary>
    public static class ConfigManager
    {
        public static string HOLDING_PORTFOLIO { get { return ConfigurationManager.AppSettings["HOLDING_PORTFOLIO"]; } }
        public static string TODAYS_PORTFOLIO { get { return ConfigurationManager.AppSettings["TODAYS_PORTFOLIO"]; } }
        public static string COMBINED_PORTFOLIO { get { return ConfigurationManager.AppSettings["COMBINED_PORTFOLIO"]; } }
    }
}
