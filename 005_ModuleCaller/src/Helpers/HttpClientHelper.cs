using System.Net;
using System.Net.Http;

namespace ModuleCaller.Helpers
{
    public static class HttpClientHelper
    {
        /// <summary>
        /// A new HttpClient that negotiates TLS 1.2 for the https calls of this library.
        /// </summary>
        public static HttpClient GetSecureHttpClient()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            return new HttpClient();
        }
    }
}
