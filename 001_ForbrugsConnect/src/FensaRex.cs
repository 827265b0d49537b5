/*
 * Sends JSON requests over HTTP to a remote FensaRex server so it processes an accounting record,
 * recalculates it, or checks access to a folder. Each public method first settles the server
 * address and protocol. It takes them from startup parameters or saved user settings, or finds
 * servers by UDP beacon discovery and lets the user pick one. It then looks up a numeric database
 * id once and caches it in a static field before posting. All network calls block on `.Result`.
 * Errors are shown in dialog boxes instead of being thrown, and each public method reports only a
 * bool.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BeaconLib;
using ForbrugsConnectDAL.Model;
using KonvToolbox;
using KonvUiToolbox;
using Newtonsoft.Json;

namespace ForbrugsConnect
{
    /// <summary>
    /// Holds process-wide static state (the HTTP client, the chosen server and the cached database
    /// id), so every public call shares one resolved server and id; the needed order is server
    /// check, then database id, then the actual request.
    /// </summary>
    public class FensaRex
    {
        /// <summary>
        /// One client is reused for every request; its headers and timeout are set once in the
        /// static constructor and so apply to all calls.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler());

        private static DiscoverServerModel _serverModel;
        /// <summary>
        /// Zero means "not resolved yet"; once a non-zero id is stored it is never reset, even if
        /// the server settings later change.
        /// </summary>
        private static int _databaseId;

 

        /// <summary>
        /// Runs once, before the first use of any member of the class.
        /// </summary>
        static FensaRex()
        {
            ConfigureHttpClient();
        }

        private static void ConfigureHttpClient()
        {
            Client.DefaultRequestHeaders.Clear();
            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // Reads the timeout in minutes, e.g. "30" gives 30 minutes; a missing or non-numeric
            // value such as "abc" gives 45 minutes.
            var requestTimeoutString = ConfigurationManager.AppSettings["RequestTimeout"];
            if (!int.TryParse(requestTimeoutString, out var timeoutMinutes))
                timeoutMinutes = 45; // Fallback value if parsing fails

            Client.Timeout = TimeSpan.FromMinutes(timeoutMinutes);
            Client.DefaultRequestHeaders.Add("api-key", "YOUR_API_KEY");
            // This is a process-wide setting, so it affects every HTTPS connection made by the
            // application, not just this client.
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Asks the server for the id matching the current database name and server, and stores it
        /// in _databaseId; any status other than success, 404 or 401 leaves the id at 0 with no
        /// message.
        /// </summary>
        private static void GetDatabaseId()
        {
            try
            {
                var setDatabaseIdEndpoint = Program.UserSettings.Protocol.Value + "://" +
                                            Program.UserSettings.FensaRexServer.Value +
                                            "/ForbrugsConnect/GetDatabaseId?Database=" + Program.DbContext.ValdafenDb.Database +
                                            "&Server=" + Program.DbContext.ValdafenDb.Server;

                var response = Client.GetAsync(setDatabaseIdEndpoint).Result;
                if (response.IsSuccessStatusCode)
                {
                    // The body must be a plain integer, e.g. "7" gives 7; a non-numeric body
                    // throws and is caught below, and a body of "0" leaves the id unresolved so
                    // the next call asks again.
                    _databaseId = Convert.ToInt32(response.Content.ReadAsStringAsync().Result);
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                    Dialogs.ErrorBox(
                        $"[GetDatabaseId] fejlede {response.Content.ReadAsStringAsync().Result} {response.ReasonPhrase}",
                        "Fejl");
                else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    Dialogs.ErrorBox("[GetDatabaseId] Du er ikke autoriseret til at anvende dette plugin!",
                        "Plugin Status");
            }
            catch (Exception e)
            {
                Dialogs.ErrorBox($"{e}", e.Message);
            }
        }

        /// <summary>
        /// Triggers processing of one accounting record for a period; the period strings are parsed
        /// with Convert.ToDateTime under the current culture, and a parse failure is caught and
        /// returns false.
        /// </summary>
        public static bool ExecuteFensaRex(RegnskabModel regnskab, string periodeFra, string periodeTil, DateTime? forfaldsDato, bool genIndlaesRegnskab, bool isKorrektion = false)
        {
            var success = false;
            try
            {
                CheckForFensaRexServer();

                if (_databaseId == 0)
                    GetDatabaseId();

                // Checked again because GetDatabaseId can fail and leave the id at 0, in which
                // case no request is sent and false is returned.
                if (_databaseId != 0)
                {
                    var requestModel = new ExecuteRequest
                    {
                        AcRegnskabEjdId = regnskab.AcRegnskabEjdId,
                        PeriodeFra = Convert.ToDateTime(periodeFra),
                        PeriodeTil = Convert.ToDateTime(periodeTil),
                        ForfaldsDato = forfaldsDato,
                        GenindlaesRegnskab = genIndlaesRegnskab,
                        IsKorrektion = isKorrektion
                    };

                    var executeEndpoint =
                        $"{Program.UserSettings.Protocol.Value}://{Program.UserSettings.FensaRexServer.Value}/ForbrugsConnect/Execute?databaseid={_databaseId}";
                    var json = JsonConvert.SerializeObject(requestModel);
                    var postContent = new StringContent(json, Encoding.UTF8, "application/json");
                    // Blocks the calling thread until the server answers or the client timeout
                    // from the configuration expires.
                    var response = Client.PostAsync(executeEndpoint, postContent).Result;

                    // Only a 2xx status counts as success; dialogs are shown only for 404 and 401,
                    // so other failures such as 500 return false silently.
                    if (response.IsSuccessStatusCode)
                        success = true;


                    if (response.StatusCode == HttpStatusCode.NotFound)
                        Dialogs.ErrorBox(
                            $"Genindlæsning fejlede {response.Content.ReadAsStringAsync().Result} {response.ReasonPhrase}",
                            "Fejl");
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                        Dialogs.ErrorBox("Du er ikke autoriseret til at anvende dette plugin!", "Plugin Status");
                }
            }
            catch (Exception e)
            {
                Dialogs.ErrorBox($"{e}", e.Message);
            }

            return success;
        }


        /// <summary>
        /// Requests a recalculation; only AcRegnskabEjdId is set, so the other ExecuteRequest
        /// fields are serialized with their defaults (DateTime.MinValue, null and false).
        /// </summary>
        public static bool ExecuteFensaRexOmregnRegnskab(RegnskabModel regnskab)
        {
            var success = false;
            try
            {
                CheckForFensaRexServer();

                if (_databaseId == 0)
                    GetDatabaseId();

                if (_databaseId != 0)
                {
                    var requestModel = new ExecuteRequest
                    {
                        AcRegnskabEjdId = regnskab.AcRegnskabEjdId,
                    };

                    var omregnEndpoint =
                        $"{Program.UserSettings.Protocol.Value}://{Program.UserSettings.FensaRexServer.Value}/ForbrugsConnect/OmregnRegnskab?databaseid={_databaseId}";
                    var json = JsonConvert.SerializeObject(requestModel);
                    var postContent = new StringContent(json, Encoding.UTF8, "application/json");
                    var response = Client.PostAsync(omregnEndpoint, postContent).Result;

                    if (response.IsSuccessStatusCode)
                        success = true;


                    if (response.StatusCode == HttpStatusCode.NotFound)
                        Dialogs.ErrorBox(
                            $"Omregning fejlede {response.Content.ReadAsStringAsync().Result} {response.ReasonPhrase}",
                            "Fejl");
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                        Dialogs.ErrorBox("Du er ikke autoriseret til at anvende dette plugin!", "Plugin Status");
                }
            }
            catch (Exception e)
            {
                Dialogs.ErrorBox($"{e}", e.Message);
            }

            return success;
        }



        /// <summary>
        /// Asks the server whether it can reach the given path; unlike the other calls, the
        /// database id travels in the JSON body instead of the query string.
        /// </summary>
        public static bool DirectoryPermission(string path)
        {
            var success = false;
            try
            {
                CheckForFensaRexServer();

                if (_databaseId == 0)
                    GetDatabaseId();

                if (_databaseId != 0)
                {
                    var requestModel = new { Path = path, DatabaseId = _databaseId };

                    var directoryPermissionEndpoint =
                        Program.UserSettings.Protocol.Value + "://" +
                        Program.UserSettings.FensaRexServer.Value + "/ForbrugsConnect/DirectoryPermissionEndpoint";
                    var json = JsonConvert.SerializeObject(requestModel);
                    var postContent = new StringContent(json, Encoding.UTF8, "application/json");

                    using (var cts = new CancellationTokenSource())
                    {
                        cts.CancelAfter(TimeSpan.FromSeconds(10));// CancelAfter sikrer timeout på 10 sek uafhængigt af Client timeout 
                        // If the token fires first, the blocked call throws, the exception is
                        // caught below, an error box is shown and false is returned.
                        var response = Client.PostAsync(directoryPermissionEndpoint, postContent, cts.Token).Result;

                        if (response.IsSuccessStatusCode)
                            success = true;
                        else
                        {
                            // Any non-success status, not just 404 or 401, shows this message with
                            // the path that was checked.
                            Dialogs.InformationBox(response.ReasonPhrase, "FensaRex server har ikke adgang til " + requestModel.Path);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Dialogs.ErrorBox($"{e}", e.Message);
            }

            return success;
        }

        /// <summary>
        /// Startup parameters win only when both "server" and "protocol" are given, and they are
        /// then saved to UserSettings.xml; discovery runs only when one of the saved values is
        /// empty, otherwise nothing changes.
        /// </summary>
        private static void CheckForFensaRexServer()
        {
            try
            {
                if (Program.Pars.ValueExists("server") && Program.Pars.ValueExists("protocol"))
                {
                    Program.UserSettings.FensaRexServer = Program.Pars.Value("server");
                    Program.UserSettings.Protocol = Program.Pars.Value("protocol");
                    Program.SettingsSerializer.SerializeSettings(Program.UserSettings, "UserSettings.xml");
                }
                else if (string.IsNullOrEmpty(Program.UserSettings.FensaRexServer?.Value) ||
                         string.IsNullOrEmpty(Program.UserSettings.Protocol?.Value))
                {
                    // Blocks for the full discovery window of about four seconds before the
                    // selection dialog opens.
                    var servers = DiscoverServers().Result;
                    var serverView = new FensaRexServerView(servers);
                    serverView.ShowDialog();
                    _serverModel = serverView.ServerModel;
                    Program.UserSettings.FensaRexServer = _serverModel.Ip;
                    Program.UserSettings.Protocol = _serverModel.Protocol;
                    Program.SettingsSerializer.SerializeSettings(Program.UserSettings, "UserSettings.xml");
                }
            }
            catch (Exception e)
            {
                // Exceptions are shown and swallowed, so the calling method carries on with
                // whatever settings exist.
                Dialogs.ErrorBox($"{e}", e.Message);
            }
        }

        /// <summary>
        /// Listens for "FensaRex" beacons for 4000 ms and returns one entry per IP address, keeping
        /// the first entry seen for each.
        /// </summary>
        private static async Task<IEnumerable<DiscoverServerModel>> DiscoverServers()
        {
            var servers = new HashSet<DiscoverServerModel>();
            var probe = new Probe("FensaRex");
            // The handler adds to the local set for as long as the probe runs; probe.Stop ends the
            // updates before the set is read.
            probe.BeaconsUpdated += beacons => OnBeaconsUpdated(beacons, ref servers);
            probe.Start();
            await Task.Delay(4000).ConfigureAwait(false);
            probe.Stop();

            return servers.GroupBy(s => s.Ip).Select(g => g.First()); ;
        }

        /// <summary>
        /// Beacon data must be "name|protocol", e.g. "Main|https" gives name Main and protocol
        /// https; "|http" keeps the built-in fallback name, and data with no '|' or more than one
        /// is skipped.
        /// </summary>
        private static void OnBeaconsUpdated(IEnumerable<BeaconLocation> beacons, ref HashSet<DiscoverServerModel> servers)
        {
            foreach (var beacon in beacons)
            {
                var nameAndProtocol = beacon.Data.Split('|');

                try
                {
                    if (nameAndProtocol.Length != 2) continue;

                    servers.Add(new DiscoverServerModel
                    {
                        Ip = beacon.Address.ToString(),
                        Name = !string.IsNullOrWhiteSpace(nameAndProtocol[0]) ? nameAndProtocol[0] : "Unavngivet",
                        Protocol = nameAndProtocol[1]
                    });
                }
                catch (Exception e)
                {
                    Dialogs.ErrorBox("Fejl under UDP Discovery af FensaRex server. " + e.Message, "");
                }
            }
        }
    }

    /// <summary>
    /// JSON body for the Execute and OmregnRegnskab endpoints; the property names become the JSON
    /// keys the server reads.
    /// </summary>
    public class ExecuteRequest
    {
        public int AcRegnskabEjdId { get; set; }
        public DateTime PeriodeFra { get; set; }
        public DateTime PeriodeTil { get; set; }
        public DateTime? ForfaldsDato { get; set; }
        public bool GenindlaesRegnskab { get; set; }
        public bool IsKorrektion { get; set; }
    }

    /// <summary>
    /// One discovered or chosen server; Ip is the beacon's source address and Protocol is put in
    /// front of "://" when URLs are built.
    /// </summary>
    public class DiscoverServerModel
    {
        public string Ip { get; set; }
        public string Name { get; set; }
        public string Protocol { get; set; }
    }
}
