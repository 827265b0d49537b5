/*
 * Base address that the service calls build their request URIs on; SetWebsiteUrl replaces it for
 * all later calls.
 */
namespace ModuleCaller
{
    public class Constants
    {
        public static string WebsiteUrl = @"https://modulelicenseservice.valdafen.dk";
        public static void SetWebsiteUrl(string websiteUrl)
        {
            WebsiteUrl = websiteUrl;
        }
    }
}
