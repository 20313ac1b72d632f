/*
 * Holds the fixed location of XAMPP's Apache virtual-host configuration file.
 */
namespace _0402TestProje
{
    class ConfigDefinitions
    {
        public const string HTTPD_VHOSTS_CONF_PATH = @"C:\xampp\apache\conf\extra\httpd-vhosts.conf";
    }
}
