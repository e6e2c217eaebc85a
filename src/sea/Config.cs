/*
 * Build-time constants for language, platform, version name and code and a lan flag, plus the
 * plugin names.
 */
namespace sea
{
    public class Config
    {
        public const string lang = "cht";
        public const string plat = "facebook";
        public const string version = "1.0.10";
        public const int versionCode = 109;
        public const bool lan = false;

        /// <summary>
        /// plugins is a mutable static array, unlike the const fields above.
        /// </summary>
        public static string[] plugins = new string[] { "google_plugin" };
    }
}
