// Stand-in for the HTTP servers the code calls, which can't be had here: the FensaRex server
// (it fetches meter data from the suppliers; here it only checks and logs what it is asked), the
// module licence service (program properties, controllers, SQL texts, customers from
// services.json; plugin logs, usages, payments and notifications kept while it runs; every
// licence answer not valid), and the sign-ins (Obtedex and the suppliers' login: a token only for
// a user/password pair in services.json). It listens on every address of the machine, logs each
// request with its body, and announces itself to the program's FensaRex server lookup with a
// BeaconLib beacon of type FensaRex on its own port (data "<name>|http").
//
//   mono ServicesStandIn.exe PORT [DATAFILE] [LOGFILE]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using BeaconLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServicesStandIn
{
    public class Program
    {
        private readonly JObject _data;
        private readonly string _logFile;
        private readonly List<JObject> _pluginLogs = new List<JObject>();
        private readonly List<JObject> _usages = new List<JObject>();
        private readonly List<JObject> _payments = new List<JObject>();
        private readonly List<JObject> _notifications = new List<JObject>();
        private int _nextId = 1;
        private Beacon _beacon;

        private Program(string dataFile, string logFile)
        {
            _data = JObject.Parse(File.ReadAllText(dataFile));
            _logFile = logFile;
        }

        public static void Main(string[] args)
        {
            var here = AppDomain.CurrentDomain.BaseDirectory;
            Start(int.Parse(args[0]), args.Length > 1 ? args[1] : Path.Combine(here, "services.json"), args.Length > 2 ? args[2] : Path.Combine(here, "services.log"));
            Console.WriteLine("HTTP stand-ins on http://*:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Serves on http://*:port/ and answers the FensaRex lookup until the process ends.
        /// </summary>
        public static HttpListener Start(int port, string dataFile, string logFile)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://*:{port}/");
            listener.Start();
            var program = new Program(dataFile, logFile);
            program._beacon = new Beacon("FensaRex", (ushort)port) { BeaconData = $"FensaRex stand-in {port}|http" };
            program._beacon.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => program.Serve(context));
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var path = "/" + request.Url.AbsolutePath.Trim('/');
            var query = Fields(request.Url.Query.TrimStart('?'));
            lock (_logFile)
                File.AppendAllText(_logFile, $"{request.HttpMethod} {request.Url.PathAndQuery}{Environment.NewLine}{(body.Length > 0 ? body + Environment.NewLine : "")}");

            int status;
            object answer;
            try
            {
                lock (this)
                    (status, answer) = Answer(request.HttpMethod, path, query, body, request.Headers);
            }
            catch (JsonException)
            {
                (status, answer) = (400, "Kan ikke læse forespørgslen");
            }
            var bytes = Encoding.UTF8.GetBytes(answer == null ? "" : JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The fields of a query string or form body. (System.Web's parser isn't used: loading it
        /// under Mono swaps the configuration system of the process the stand-in runs in.)
        /// </summary>
        private static NameValueCollection Fields(string text)
        {
            var fields = new NameValueCollection();
            foreach (var pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                fields.Add(WebUtility.UrlDecode(parts[0]), parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "");
            }
            return fields;
        }

        private (int, object) Answer(string method, string path, NameValueCollection query, string body, NameValueCollection headers)
        {
            var databaseId = (int)_data["databaseId"];
            switch (method + " " + path)
            {
                // FensaRex
                case "GET /ForbrugsConnect/GetDatabaseId":
                    return (200, databaseId);
                case "POST /ForbrugsConnect/Execute":
                case "POST /ForbrugsConnect/OmregnRegnskab":
                    if (query["databaseid"] != databaseId.ToString(CultureInfo.InvariantCulture))
                        return (404, "Ukendt database");
                    return JObject.Parse(body)["AcRegnskabEjdId"]?.Type == JTokenType.Integer ? (200, (object)true) : (400, "Mangler AcRegnskabEjdId");
                case "POST /ForbrugsConnect/DirectoryPermissionEndpoint":
                    var mappe = (string)JObject.Parse(body)["Path"];
                    return Directory.Exists(mappe ?? "") ? (200, (object)true) : (404, "Mappen findes ikke");

                // Sign-ins
                case "GET /api/generelt/modulsikkerhed":
                    return (200, new { Modulsikkerhed = true });
                case "POST /identityserverservice/connect/token":
                    var form = Fields(body);
                    // A failed password grant gets 401 with an empty body here, unlike the OAuth
                    // 2.0 token endpoint standard, which answers a wrong user name or password
                    // with 400 and a JSON error of invalid_grant. A good pair gets a random
                    // 32-hex-digit token that nothing here keeps, with expires_in fixed at 3600.
                    return form["grant_type"] == "password" && Known(form["username"], form["password"])
                        ? (200, (object)new { access_token = Guid.NewGuid().ToString("N"), token_type = "Bearer", expires_in = 3600 })
                        : (401, null);
                case "POST /leverandoer/login":
                    var login = JObject.Parse(body);
                    return Known((string)login["Brugernavn"], (string)login["Adgangskode"]) ? (200, (object)new { Token = Guid.NewGuid().ToString("N") }) : (401, null);
            }

            // The module licence service answers only requests that carry its three headers.
            if ((bool)_data["apiKeyRequired"] && new[] { "api-key", "ClientKey", "ClientSecret" }.Any(h => string.IsNullOrEmpty(headers[h])))
                return (401, null);
            var customerNo = query["customerNo"];
            switch (method + " " + path)
            {
                case "GET /ProgramProperty/GetAllPropertiesByCode":
                    return (200, Items("programProperties").Where(p => (string)p["ProgramCode"] == query["ProgramCode"]));
                case "GET /PluginLog/Get":
                    return (200, _pluginLogs.Where(l => (string)l["CustomerNo"] == customerNo));
                case "PUT /PluginLog/Post":
                    var log = JObject.Parse(body);
                    log["Report"] = WebUtility.UrlDecode((string)log["Report"] ?? "");
                    // A licence server's stand-in never says a licence is valid.
                    log["Valid"] = false;
                    _pluginLogs.Add(log);
                    return (200, new { Result = true, Message = "" });
                case "GET /Program/GetControllers":
                    return (200, Controllers("", customerNo));
                case "GET /Program/GetAutoControllers":
                case "GET /Program/GetAutoProgramControllers":
                    return (200, Controllers("auto", customerNo));
                case "GET /Program/GetTechControllers":
                    return (200, Controllers("tech", customerNo));
                case "GET /Program/GetController":
                    var controller = Items("controllers").FirstOrDefault(c => (string)c["ProgramCode"] == query["programCode"]);
                    return controller == null ? (404, null) : (200, (object)controller);
                case "GET /Public/GetControllers":
                    return (200, Controllers("public", ""));
                case "GET /Public/GetDaApiControllers":
                    return (200, Controllers("daapi", ""));
                case "GET /Sql/GetSqlTitlesFromCustomer":
                    return (200, Items("sql").Where(s => (string)s["CustomerNo"] == customerNo).Select(s => (string)s["Title"]));
                case "GET /Sql/GetSql":
                    var sql = Items("sql").FirstOrDefault(s => (string)s["CustomerNo"] == customerNo && (string)s["Title"] == query["title"]);
                    return sql == null ? (404, null) : (200, (object)sql);
                case "PUT /Usage/Post":
                    _usages.Add(JObject.Parse(body));
                    return (200, true);
                case "POST /Usage/PostPayment":
                    _payments.Add(JObject.Parse(body));
                    return (200, true);
                case "GET /Log/GetStatus":
                    return (200, (string)Items("status").FirstOrDefault(s => (string)s["Type"] == query["type"] && (string)s["ProgramCode"] == query["programcode"])?["Text"] ?? "");
                case "GET /UGate/GetCustomerName":
                    return (200, (string)Items("customers").FirstOrDefault(c => (string)c["CustomerNo"] == customerNo && (string)c["ServiceNo"] == query["serviceNo"])?["Name"]);
                case "GET /Notifikation/Nyhed":
                    return (200, _notifications);
                case "GET /Notifikation/Get":
                    return (200, _notifications.Where(n => (string)n["Email"] == query["email"]));
                case "POST /Notifikation/Post":
                    var notification = JObject.Parse(body);
                    notification["Id"] = _nextId++;
                    notification["Dato"] = DateTime.Now;
                    _notifications.Add(notification);
                    return (200, new { Result = true, Message = "" });
                case "DELETE /Notifikation/SletNyhed":
                    var ids = query.GetValues("nyhedIds") ?? new string[0];
                    _notifications.RemoveAll(n => ids.Contains((string)n["Id"]));
                    return (200, true);
            }
            return (404, null);
        }

        private IEnumerable<JObject> Items(string name)
        {
            return (_data[name] as JArray ?? new JArray()).Cast<JObject>();
        }

        private IEnumerable<JObject> Controllers(string kind, string customerNo)
        {
            return Items("controllers").Where(c => (string)c["Kind"] == kind && (string)c["CustomerNo"] == (customerNo ?? ""));
        }

        private bool Known(string user, string password)
        {
            return !string.IsNullOrEmpty(user) && Items("users").Any(u => (string)u["user"] == user && (string)u["password"] == password);
        }
    }
}
