using System.Globalization;
using System.Net.NetworkInformation;

namespace KonvToolbox
{
    public static class AdHelper
    {
        /// <summary>
        /// True when this machine is joined to Valdafen's own Active Directory domain.
        /// </summary>
        public static bool IsValdafenDomain()
        {
            return IPGlobalProperties.GetIPGlobalProperties().DomainName.ToLower(CultureInfo.InvariantCulture).Equals("ad.valdafen.dk");
        }
    }
}
