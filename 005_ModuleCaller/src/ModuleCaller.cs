/*
 * Makes static calls to the service at Constants.WebsiteUrl for plugin logs, controller and SQL
 * lookups, usage logging, status text and customer names; all but LogUsageAsync block. Each
 * request takes a client from HttpClientHelper.GetSecureHttpClient and resets its default headers
 * to Accept: application/json plus api-key, ClientKey and ClientSecret. The JSON reply is
 * deserialized with Newtonsoft. The logging methods first call IsValdafenDomain and, inside that
 * domain, report success without sending anything. Failure handling differs from method to method:
 * null, an empty string, false, a ResultMessage with Result false, or an entry marked valid.
 * Callers must check each method's convention.
 */
using ModuleCaller.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using ModuleCaller.Models;

namespace ModuleCaller
{
    /// <summary>
    /// All members are static; nothing is kept between calls except Constants.WebsiteUrl, which is
    /// read afresh each time.
    /// </summary>
    [Obsolete("Use the ModuleCallerToolbox specific service instead.")]
    public class ModuleCaller
    {
        /// <summary>
        /// Returns the plugin log entries for customerNo between fromDate and toDate. A non-success
        /// status returns null. An exception returns one entry with Valid true and ErrorMessage
        /// set, and only ErrorMessage tells that entry apart from a real one.
        /// </summary>
        public static List<PluginLogResultMessage> GetPluginLog(string apiKey, string clientKey, string clientSecret, string customerNo, DateTime fromDate, DateTime toDate)
        {
            // Inside the domain checked by IsValdafenDomain, no request is made and a single valid
            // entry is returned.
            if (IsValdafenDomain())
                return new List<PluginLogResultMessage>() { new PluginLogResultMessage() { Valid = true } };

            try
            {
                // fromDate and toDate are sent in the sortable ISO 8601 form, whatever the
                // machine's culture.
                var uri = new Uri(Constants.WebsiteUrl + $@"/PluginLog/Get?customerNo={customerNo}&fromDate={fromDate:s}&toDate={toDate:s}");
                // Clearing right after the helper hands over the client makes the Add calls below
                // replace, rather than stack onto, any default headers the client already carries.
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                // .Result blocks until the response arrives; a network error comes out as an
                // AggregateException and lands in the catch below.
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                // Any 2xx status counts. The body is then read synchronously, and anything other
                // than a JSON array or null throws into the catch.
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<List<PluginLogResultMessage>>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultLicense;
                }
            }
            catch (Exception ex)
            {
                return new List<PluginLogResultMessage>() { new PluginLogResultMessage() { Valid = true, ErrorMessage = "PluginLog error: " + ex.Message } };
            }

            // Reached only when the server answers with a non-success status.
            return null;
        }


        /// <summary>
        /// Sends one plugin report by PUT to PluginLog/Post and returns the server's ResultMessage.
        /// An exception gives Result false with the error text; a non-success status gives Result
        /// false with no text.
        /// </summary>
        public static ResultMessage LogPluginLog(string apiKey, string clientKey, string clientSecret, string customerNo, int pluginType, string xmlReport, int reportVersion, string info, string subinfo)
        {
            if (IsValdafenDomain())
                return new ResultMessage() { Result = true };

            try
            {
                // The JSON is built by hand; customerNo, info and subinfo are written as JSON
                // strings. The report is URL-encoded.
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("{");
                // JsonConvert.ToString adds the surrounding quotes and escapes the value, so He
                // said "hi" is written as "He said \"hi\"".
                sb.AppendLine($"  \"CustomerNo\": {JsonConvert.ToString(customerNo)},");
                // The ints go in unquoted, as JSON numbers.
                sb.AppendLine($"  \"PluginType\": {pluginType},");
                sb.AppendLine($"  \"Info\": {JsonConvert.ToString(info)},");
                sb.AppendLine($"  \"SubInfo\": {JsonConvert.ToString(subinfo)},");
                // UrlEncode output holds only letters, digits and %+-_.!*(), so it needs no JSON
                // escaping; "<a b/>" is sent as %3ca+b%2f%3e and reaches the server still
                // URL-encoded.
                sb.AppendLine($"  \"Report\": \"{HttpUtility.UrlEncode(xmlReport)}\",");
                sb.AppendLine($"  \"ReportVersion\": {reportVersion}");
                sb.AppendLine("}");

                // UTF-8 matters here because JsonConvert.ToString leaves non-ASCII characters
                // unescaped in the hand-built text.
                var content = new StringContent(sb.ToString(), Encoding.UTF8, "application/json");
                var uri = new Uri(Constants.WebsiteUrl + $@"/PluginLog/Post");
                var httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                var response = httpClient.PutAsync(uri, content).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<ResultMessage>(
                           response.Content.ReadAsStringAsync().Result);
                    // A success body that is the JSON literal null returns null instead of a
                    // ResultMessage.
                    return resultLicense;
                }
            }
            catch (Exception ex)
            {
                return new ResultMessage() { Result = false, Message = "LogPluginLog error: " + ex.Message };
            }

            // Non-success status: Result false with no Message.
            return new ResultMessage() { Result = false };
        }

        /// <summary>
        /// A cut-down plugin log sending only type, message and version to the same endpoint as
        /// LogPluginLog. The message is written as a JSON string.
        /// </summary>
        public static ResultMessage SimplifiedPluginLog(string apiKey, string clientKey, string clientSecret, int pluginType, int reportVersion, string pluginMessage)
        {
            if (IsValdafenDomain())
                return new ResultMessage() { Result = true };

            try
            {
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("{");
                sb.AppendLine($"  \"PluginType\": {pluginType},");
                // Only pluginMessage needs escaping; the two ints are written as numbers, and
                // CustomerNo, SubInfo and Report are left out of the body.
                sb.AppendLine($"  \"Info\": {JsonConvert.ToString(pluginMessage)},");
                sb.AppendLine($"  \"ReportVersion\": {reportVersion}");
                sb.AppendLine("}");

                var content = new StringContent(sb.ToString(), Encoding.UTF8, "application/json");
                var uri = new Uri(Constants.WebsiteUrl + $@"/PluginLog/Post");
                var httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                var response = httpClient.PutAsync(uri, content).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<ResultMessage>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultLicense;
                }
            }
            catch (Exception ex)
            {
                return new ResultMessage() { Result = false, Message = "LogPluginLog error: " + ex.Message };
            }

            return new ResultMessage() { Result = false };
        }


        /// <summary>
        /// Lists the controllers for customerNo from Program/GetControllers. A non-success status
        /// or any exception returns null, so callers must check for null.
        /// </summary>
        public static List<ControllerInfoItem> GetControllerInfo(string apiKey, string clientKey, string clientSecret, string customerNo)
        {

            try
            {
                var content = new StringContent("", Encoding.UTF8, "application/json");
                content.Headers.Add("api-key", apiKey);
                content.Headers.Add("ClientKey", clientKey);
                content.Headers.Add("ClientSecret", clientSecret);
                var uri = new Uri(Constants.WebsiteUrl + @"/Program/GetControllers?customerNo=" + customerNo);
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<List<ControllerInfoItem>>(
                           response.Content.ReadAsStringAsync().Result);
                    // A success whose body is JSON null also returns null, so null alone does not
                    // prove the call failed.
                    return resultLicense;
                }

            }
            catch
            {
                // Connection Error
            }



            return null;
        }

        /// <summary>
        /// Same request and null-on-failure rule as GetControllerInfo(customerNo), sent to
        /// Program/GetAutoControllers.
        /// </summary>
        public static List<ControllerInfoItem> GetAutoControllerInfo(string apiKey, string clientKey, string clientSecret, string customerNo)
        {

            try
            {
                var content = new StringContent("", Encoding.UTF8, "application/json");
                content.Headers.Add("api-key", apiKey);
                content.Headers.Add("ClientKey", clientKey);
                content.Headers.Add("ClientSecret", clientSecret);
                var uri = new Uri(Constants.WebsiteUrl + @"/Program/GetAutoControllers?customerNo=" + customerNo);
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<List<ControllerInfoItem>>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultLicense;
                }

            }
            catch
            {
                // Connection Error
            }



            return null;
        }

        /// <summary>
        /// Same request and null-on-failure rule as GetControllerInfo(customerNo), sent to
        /// Program/GetAutoProgramControllers.
        /// </summary>
        public static List<ControllerInfoItem> GetAutoProgramControllerInfo(string apiKey, string clientKey, string clientSecret, string customerNo)
        {

            try
            {
                var content = new StringContent("", Encoding.UTF8, "application/json");
                content.Headers.Add("api-key", apiKey);
                content.Headers.Add("ClientKey", clientKey);
                content.Headers.Add("ClientSecret", clientSecret);
                var uri = new Uri(Constants.WebsiteUrl + @"/Program/GetAutoProgramControllers?customerNo=" + customerNo);
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<List<ControllerInfoItem>>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultLicense;
                }

            }
            catch
            {
                // Connection Error
            }



            return null;
        }

        /// <summary>
        /// Same request and null-on-failure rule as GetControllerInfo(customerNo), sent to
        /// Program/GetTechControllers.
        /// </summary>
        public static List<ControllerInfoItem> GetTechControllerInfo(string apiKey, string clientKey, string clientSecret, string customerNo)
        {

            try
            {
                var content = new StringContent("", Encoding.UTF8, "application/json");
                content.Headers.Add("api-key", apiKey);
                content.Headers.Add("ClientKey", clientKey);
                content.Headers.Add("ClientSecret", clientSecret);
                var uri = new Uri(Constants.WebsiteUrl + @"/Program/GetTechControllers?customerNo=" + customerNo);
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<List<ControllerInfoItem>>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultLicense;
                }

            }
            catch
            {
                // Connection Error
            }



            return null;
        }

        /// <summary>
        /// Overload keyed by an int programCode instead of a string customerNo. It returns a single
        /// ControllerInfoItem from Program/GetController, or null on failure. The compiler picks it
        /// when the fourth argument is an int.
        /// </summary>
        public static ControllerInfoItem GetControllerInfo(string apiKey, string clientKey, string clientSecret, int programCode)
        {

            try
            {
                var content = new StringContent("", Encoding.UTF8, "application/json");
                content.Headers.Add("api-key", apiKey);
                content.Headers.Add("ClientKey", clientKey);
                content.Headers.Add("ClientSecret", clientSecret);
                var uri = new Uri(Constants.WebsiteUrl + $@"/Program/GetController?programCode={programCode}");
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<ControllerInfoItem>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultLicense;
                }
            }
            catch
            {
                // Connection Error
            }



            return null;
        }

        /// <summary>
        /// Returns the title strings the server lists for customerNo, or null on a non-success
        /// status or any exception.
        /// </summary>
        public static List<string> GetSqlTitlesFromCustomer(string apiKey, string clientKey, string clientSecret, string customerNo)
        {

            try
            {
                var content = new StringContent("", Encoding.UTF8, "application/json");
                content.Headers.Add("api-key", apiKey);
                content.Headers.Add("ClientKey", clientKey);
                content.Headers.Add("ClientSecret", clientSecret);
                var uri = new Uri(Constants.WebsiteUrl + @"/Sql/GetSqlTitlesFromCustomer?customerNo=" + customerNo);
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var resultLicense =
                        JsonConvert.DeserializeObject<List<string>>(
                           response.Content.ReadAsStringAsync().Result);
                    return resultLicense;
                }
            }
            catch (Exception)
            {
                // Connection Error
            }



            return null;
        }

        /// <summary>
        /// Fetches one SqlInfo by title and customerNo, or null on failure. A null title makes
        /// Uri.EscapeDataString throw, and the bare catch turns that into null as well.
        /// </summary>
        public static SqlInfo GetSqlInfo(string apiKey, string clientKey, string clientSecret, string title, string customerNo)
        {

            try
            {
                var content = new StringContent("", Encoding.UTF8, "application/json");
                content.Headers.Add("api-key", apiKey);
                content.Headers.Add("ClientKey", clientKey);
                content.Headers.Add("ClientSecret", clientSecret);
                // The title is URL-encoded, so a title containing '&' or '#' keeps the query.
                var uri = new Uri(Constants.WebsiteUrl + @"/Sql/GetSql?title=" + Uri.EscapeDataString(title) + @"&customerNo=" + customerNo);
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var result =
                        JsonConvert.DeserializeObject<SqlInfo>(
                           response.Content.ReadAsStringAsync().Result);
                    return result;
                }
            }
            catch
            {
                // Connection Error
            }



            return null;
        }

        /// <summary>
        /// Records one usage event by PUT to Usage/Post. It is true only when the status is success
        /// and the body is the JSON literal true; false or null bodies give false. There is no
        /// catch, so network and JSON errors propagate to the awaiting caller.
        /// </summary>
        public static async Task<bool> LogUsageAsync(string apiKey, string clientKey, string clientSecret, string customerNo, int programCode, int logType, string logKey, string user, DateTime date)
        {
            if (IsValdafenDomain())
                return true;

            // The body is built by hand as in LogPluginLog, with JsonConvert.ToString escaping
            // customerNo and user.
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("{");
            sb.AppendLine($"  \"CustomerNo\": {JsonConvert.ToString(customerNo)},");
            sb.AppendLine($"  \"ProgramCode\": {programCode},");
            sb.AppendLine($"  \"UserId\": {JsonConvert.ToString(user)},");
            // The round-trip "o" format keeps fractional seconds and, for Local or Utc values, the
            // offset or Z, so the time is sent without loss.
            sb.AppendLine($"  \"Date\": \"{date:o}\",");
            // logType is written inside quotes, so 3 becomes the JSON string "3", unlike
            // ProgramCode, which stays a number.
            sb.AppendLine($"  \"LogType\": \"{logType}\",");
            // logKey is URL-encoded rather than JSON-escaped, following the same character rules
            // as Report in LogPluginLog.
            sb.AppendLine($"  \"LogKey\": \"{HttpUtility.UrlEncode(logKey)}\"");
            sb.AppendLine("}");

            var content = new StringContent(sb.ToString(), Encoding.UTF8, "application/json");
            var uri = new Uri(Constants.WebsiteUrl + $@"/Usage/Post");
            var httpClient = HttpClientHelper.GetSecureHttpClient();
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
            httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
            httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
            var response = await httpClient.PutAsync(uri, content);
            // The short-circuit && skips reading the body on a non-success status. bool? lets a
            // JSON null deserialize without error and compare unequal to true.
            return (response.IsSuccessStatusCode && JsonConvert.DeserializeObject<bool?>(await response.Content.ReadAsStringAsync()) == true);
        }

        /// <summary>
        /// Blocking wrapper that maps the bool from LogUsageAsync onto ResultMessage.Result.
        /// Exceptions it lets through arrive wrapped by .Result and become Result false, with
        /// Message prefixed "LogUsage error: ".
        /// </summary>
        [Obsolete("Use LogUsageAsync instead")]
        public static ResultMessage LogUsage(string apiKey, string clientKey, string clientSecret, string customerNo, int programCode, int logType, string logKey, string user, DateTime date)
        {
            try
            {
                // .Result blocks the caller until the async call finishes; on success no Message
                // is set.
                var result = LogUsageAsync(apiKey, clientKey, clientSecret, customerNo, programCode, logType, logKey, user, date).Result;
                return new ResultMessage { Result = result };
            }
            catch (Exception ex)
            {
                return new ResultMessage() { Result = false, Message = "LogUsage error: " + ex.Message };
            }
        }

        /// <summary>
        /// Posts logUsagePayment to Usage/PostPayment and returns the bool the server sends back.
        /// Here the IsValdafenDomain check sits inside the try, so an exception from the domain
        /// lookup also yields false.
        /// </summary>
        public static bool LogUsagePayment(string apiKey, string clientKey, string clientSecret, LogUsagePayment logUsagePayment)
        {

            try
            {
                if (IsValdafenDomain())
                    return true;

                // The whole LogUsagePayment object is serialized with Newtonsoft's default
                // settings, so its property names become the JSON keys.
                var content = new StringContent(JsonConvert.SerializeObject(logUsagePayment), Encoding.UTF8, "application/json");
                var uri = new Uri(Constants.WebsiteUrl + $@"/Usage/PostPayment");
                var httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                var response = httpClient.PostAsync(uri, content).Result;
                if (response.IsSuccessStatusCode)
                {
                    // A body that is not a JSON boolean throws here, and the catch turns that into
                    // false.
                    var result = JsonConvert.DeserializeObject<bool>(
                           response.Content.ReadAsStringAsync().Result);
                    return result;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when this machine's DNS domain name, as IPGlobalProperties reports it,
        /// equals one fixed domain. The name is looked up again on every call; nothing is cached.
        /// </summary>
        public static bool IsValdafenDomain()
        {
            // Lowercasing with the invariant culture makes the comparison case-insensitive and
            // keeps culture-specific casing rules out of it.
            return IPGlobalProperties.GetIPGlobalProperties().DomainName.ToLower(System.Globalization.CultureInfo.InvariantCulture).Equals(@"ad.valdafen.dk");
        }

        /// <summary>
        /// Henter næste driftstxt ved hjælp af type og program/controller kode.
        /// </summary>
        public static string GetProgramKundeInfo(string apiKey, string clientKey, string clientSecret, int type, int programCode)
        {
            try
            {
                // type and programCode are written as plain integers, so type 2 and programCode 15
                // give ?type=2&programcode=15.
                var uri = new Uri(Constants.WebsiteUrl + $@"/Log/GetStatus?type={type}&programcode={programCode}");
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);



                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var message =
                        JsonConvert.DeserializeObject<string>(
                           response.Content.ReadAsStringAsync().Result);
                    // A success answer that is empty or whitespace becomes "Normal drift", while
                    // every failure returns string.Empty. So an empty result always means no
                    // usable answer came back.
                    if (string.IsNullOrWhiteSpace(message))
                        message = "Normal drift";
                    return message;
                }
            }
            catch
            {
                // Connection Error
                return string.Empty;
            }

            return string.Empty;
        }

        public static string GetCustomerName(string apiKey, string clientKey, string clientSecret, string customerNo, int serviceNo)
        {
            try
            {
                // Both values go straight into the query, so customerNo "K1" and serviceNo 4 give
                // ?customerNo=K1&serviceNo=4.
                var uri = new Uri(Constants.WebsiteUrl + $@"/UGate/GetCustomerName?customerNo={customerNo}&serviceNo={serviceNo}");
                HttpClient httpClient = HttpClientHelper.GetSecureHttpClient();
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Add("api-key", apiKey);
                httpClient.DefaultRequestHeaders.Add("ClientKey", clientKey);
                httpClient.DefaultRequestHeaders.Add("ClientSecret", clientSecret);
                HttpResponseMessage response = httpClient.GetAsync(uri).Result;
                if (response.IsSuccessStatusCode)
                {
                    var customerName =
                        JsonConvert.DeserializeObject<string>(
                           response.Content.ReadAsStringAsync().Result);
                    // A success whose body is JSON null returns null here, so callers can get back
                    // both null and string.Empty.
                    return customerName;
                }
            }
            catch
            {
                // Connection Error
                return string.Empty;
            }

            // A non-success status also ends here with string.Empty.
            return string.Empty;
        }
    }
}
