// Example: the calls of the ModuleCaller library the way a program makes them, against the module
// service at the address given (the HTTP stand-in of stubs/Services), printing what came back.
//   mono ModuleCallerEksempel.exe http://127.0.0.1:14331
using System;
using System.Collections.Generic;
using System.Linq;
using ModuleCaller;
using ModuleCaller.Models;

namespace ModuleCallerEksempel
{
    public static class Program
    {
        private const string ApiKey = "eksempel", ClientKey = "eksempel", ClientSecret = "eksempel", Kunde = "1001";

        public static void Main(string[] args)
        {
            Constants.SetWebsiteUrl(args[0]);

            var logget = global::ModuleCaller.ModuleCaller.LogPluginLog(ApiKey, ClientKey, ClientSecret, Kunde, 3, "<rapport linjer=\"12\"/>", 2, "Eksempel", "Plugin log");
            Console.WriteLine($"Plugin log gemt: {logget.Result} {logget.Message}");
            foreach (var log in global::ModuleCaller.ModuleCaller.GetPluginLog(ApiKey, ClientKey, ClientSecret, Kunde, DateTime.Today.AddDays(-1), DateTime.Today) ?? new List<PluginLogResultMessage>())
                Console.WriteLine($"Plugin log læst: {log.Info} {log.Report} gyldig={log.Valid}");

            Console.WriteLine("Kundens controllere: " + string.Join(", ", (global::ModuleCaller.ModuleCaller.GetControllerInfo(ApiKey, ClientKey, ClientSecret, Kunde) ?? new List<ControllerInfoItem>()).Select(c => $"{c.ProgramCode} {c.Name}")));

            var brugt = global::ModuleCaller.ModuleCaller.LogUsageAsync(ApiKey, ClientKey, ClientSecret, Kunde, 60308, 1, "start", "anne", DateTime.Now).Result;
            Console.WriteLine($"Brug logget: {brugt}");

            var gemt = DsDownloadSite.GemNotifikationer(ApiKey, ClientKey, ClientSecret, new NotifikationInfo { Email = "anne@ahorn.example", Overskrift = "Ny version", Tekst = "ForbrugsConnect er opdateret" });
            Console.WriteLine($"Notifikation gemt: {gemt.Result}");
            var notifikationer = DsDownloadSite.HentNotifikationer(ApiKey, ClientKey, ClientSecret, "anne@ahorn.example");
            Console.WriteLine("Notifikationer: " + string.Join(", ", notifikationer.Select(n => $"{n.Id} {n.Overskrift}")));
            DsDownloadSite.SletNyheder(ApiKey, ClientKey, ClientSecret, notifikationer.Select(n => n.Id).ToList());
            System.Threading.Thread.Sleep(500);
            Console.WriteLine("Notifikationer efter sletning: " + DsDownloadSite.HentNotifikationer(ApiKey, ClientKey, ClientSecret, "anne@ahorn.example").Count);
        }
    }
}
