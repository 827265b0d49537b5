/*
 * Makes blocking calls to the news, notification and controller endpoints under
 * Constants.WebsiteUrl. Each method builds its own HttpClient and sends Accept: application/json
 * plus the api-key, ClientKey and ClientSecret headers. It waits on the request with .Result and
 * deserializes the JSON body with Newtonsoft. Errors never reach the caller: an exception or a
 * non-success status gives an empty list or a ResultMessage with Result false. So a failed call
 * and an empty answer look the same. SletNyheder returns nothing at all.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Microsoft.Win32;
using ModuleCaller.Models;
using Newtonsoft.Json;

namespace ModuleCaller
{
    /// <summary>
    /// All members are static and keep no state; the only shared input is Constants.WebsiteUrl,
    /// read afresh on each call.
    /// </summary>
    [Obsolete("Use the ModuleCallerToolbox.DownloadSiteService instead.")]
    public class DsDownloadSite
    {
        /// <summary>
        /// Fetches Nyhed items from the Notifikation/Nyhed path. A success status whose body is the
        /// JSON literal null returns null, not the empty list used for failures.
        /// </summary>
        public static List<Nyhed> HentNyheder(string apiKey, string clientKey, string clientSecret)
        {
            try
            {
                var uri = new Uri(Constants.WebsiteUrl + @"//Notifikation/Nyhed");
                HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                // .Result blocks the calling thread until the response arrives; a network error
                // surfaces as an AggregateException, which the catch below swallows.
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var nyhederItems =
                        JsonConvert.DeserializeObject<List<Nyhed>>(
                           response.Content.ReadAsStringAsync().Result);
                    return nyhederItems;
                }
            }
            catch (Exception)
            {
            }
            return new List<Nyhed>();
        }

        /// <summary>
        /// Returns the notifications for one e-mail address, read into the same Nyhed type as
        /// HentNyheder, with an empty list on any failure.
        /// </summary>
        public static List<Nyhed> HentNotifikationer(string apiKey, string clientKey, string clientSecret, string email)
        {
            try
            {
                // UrlEncode keeps '@', '+', '&' and spaces from breaking the query, so "a b@c" is
                // sent as "a+b%40c".
                email = System.Web.HttpUtility.UrlEncode(email);
                var uri = new Uri(Constants.WebsiteUrl + @"/Notifikation/Get?email=" + email);
                HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var nyhederItems =
                        JsonConvert.DeserializeObject<List<Nyhed>>(
                           response.Content.ReadAsStringAsync().Result);
                    return nyhederItems;
                }
            }
            catch (Exception)
            {
            }
            return new List<Nyhed>();
        }

        /// <summary>
        /// Posts nyhedData as JSON and returns the ResultMessage the server sends back; on failure
        /// a ResultMessage with Result false and no message is built locally.
        /// </summary>
        public static Models.ResultMessage GemNotifikationer(string apiKey, string clientKey, string clientSecret, NotifikationInfo nyhedData)
        {
            try
            {

                var uri = new Uri(Constants.WebsiteUrl + @"/Notifikation/Post");
                // Serialization runs inside the try, so a nyhedData that cannot be serialized also
                // ends in Result false.
                var jsonString = new StringContent(JsonConvert.SerializeObject(nyhedData), Encoding.UTF8, "application/json");
                HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.PostAsync(uri, jsonString).Result;
                if (response.IsSuccessStatusCode)
                {
                    var result =
                        JsonConvert.DeserializeObject<Models.ResultMessage>(
                           response.Content.ReadAsStringAsync().Result);
                    return result;
                }
            }
            catch (Exception)
            {
            }

            return new Models.ResultMessage { Result = false };
        }

        /// <summary>
        /// Reads Public/GetControllers into DsDownloadSiteModel items, with the same empty-list
        /// fallback as the other getters.
        /// </summary>
        public static List<Models.DsDownloadSiteModel> HentProdukter(string apiKey, string clientKey, string clientSecret)
        {
            try
            {
                var uri = new Uri(Constants.WebsiteUrl + @"/Public/GetControllers");
                HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultItems =
                        JsonConvert.DeserializeObject<List<Models.DsDownloadSiteModel>>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultItems;
                }
            }
            catch (Exception)
            {
            }

            return new List<Models.DsDownloadSiteModel>();
        }

        /// <summary>
        /// Same request pattern against Public/GetDaApiControllers, deserialized into
        /// ControllerInfoItem, the type the ModuleCaller controller lookups also return.
        /// </summary>
        public static List<ControllerInfoItem> GetDaApiControllers(string apiKey, string clientKey, string clientSecret)
        {
            try
            {
                var uri = new Uri(Constants.WebsiteUrl + @"/Public/GetDaApiControllers");
                HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultItems =
                        JsonConvert.DeserializeObject<List<ControllerInfoItem>>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultItems;
                }
            }
            catch (Exception)
            {
            }

            return new List<ControllerInfoItem>();
        }

        /// <summary>
        /// Sletter et antal nyheder ud fra id'er
        /// </summary>
        /// <param name="nyhedIds">Numeriske id'er på nyheder der skal slettes</param>
        public static void SletNyheder(string apiKey, string clientKey, string clientSecret, List<int> nyhedIds)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);

                // ParseQueryString on an empty string gives an empty collection whose ToString
                // writes URL-encoded key=value pairs, one pair per added value.
                var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
                // Every id goes under the same key, so ids 3 and 7 produce nyhedIds=3&nyhedIds=7;
                // an empty list sends the request with no ids.
                foreach (var nyhedId in nyhedIds)
                {
                    queryString.Add("nyhedIds", nyhedId.ToString());
                }
                var uri = new Uri(Constants.WebsiteUrl + $@"/Notifikation/SletNyhed?{queryString}");
                // The task from DeleteAsync is not awaited, so the method returns before the
                // server answers. The catch sees only errors thrown while the request is being
                // started.
                httpClient.DeleteAsync(uri);
            }
            catch (Exception)
            {
            }
        }
    }
}
