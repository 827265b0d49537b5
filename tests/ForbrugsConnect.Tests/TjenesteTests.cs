using System;
using System.Linq;
using System.Threading.Tasks;
using ForbrugsConnectDAL.Model;
using KonvBririZaToolbox.Login;
using Xunit;

namespace ForbrugsConnect.Tests
{
    /// <summary>
    /// The program's and the libraries' own calls of the HTTP servers, against their stand-in.
    /// </summary>
    public class TjenesteTests
    {
        public TjenesteTests()
        {
            // The program runs first, as it does for its users, before any call reads settings.
            ProgramTests.Main();
        }

        [Fact]
        public void FensaRex_KoersenNaarServerenMedRegnskabOgPeriode()
        {
            var regnskab = new RegnskabModel { AcRegnskabEjdId = 101 };

            Assert.True(FensaRex.ExecuteFensaRex(regnskab, "01-02-2025", "28-02-2025", null, true));

            var log = StandIn.ServicesLog();
            Assert.Contains("POST /ForbrugsConnect/Execute?databaseid=7", log);
            Assert.Contains("\"AcRegnskabEjdId\":101,\"PeriodeFra\":\"2025-02-01T00:00:00\",\"PeriodeTil\":\"2025-02-28T00:00:00\"", log);
        }

        [Fact]
        public async Task ModuleService_GiverKunProgrammetsLeverandoerer()
        {
            StandIn.Ensure();
            var leverandoerer = await ModuleService.ModuleService.GetEndpoints();

            Assert.Equal(new[] { "Ista", "Wisehome", "Techem" }, leverandoerer.Select(l => l.Navn));
            Assert.Equal("https://ista.example/forbrug/api", leverandoerer[0].Endpoint);
        }

        [Fact]
        public void ModuleCaller_PluginLogLaesesTilbageOgErIkkeGyldig()
        {
            StandIn.Ensure();
            // ModuleCaller encodes with System.Web's HttpUtility, which under Mono swaps the
            // settings of a test's AppDomain for an empty web configuration: its calls run in a
            // domain of their own, so the program's settings stay readable for the other tests.
            var domain = AppDomain.CreateDomain("ModuleCaller", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("url", StandIn.ServicesUrl);
                domain.DoCallBack(PluginLog);
                Assert.Equal("True|1|<rapport a=\"1\"/>|3|False|True|Fejl i \"C:\\import\"|SELECT * FROM ACRegnskabEjd WHERE RegnskabType IN (501, 502)", (string)domain.GetData("svar"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Posts a plugin log and reads it back, and reads a SQL by a title with an ampersand; the
        /// answers go back as "svar" of the domain.
        /// </summary>
        private static void PluginLog()
        {
            var domain = AppDomain.CurrentDomain;
            ModuleCaller.Constants.SetWebsiteUrl((string)domain.GetData("url"));

            var logget = global::ModuleCaller.ModuleCaller.LogPluginLog("k", "c", "s", "1001", 3, "<rapport a=\"1\"/>", 2, "Fejl i \"C:\\import\"", "sub");
            var laest = global::ModuleCaller.ModuleCaller.GetPluginLog("k", "c", "s", "1001", DateTime.Today.AddDays(-1), DateTime.Today);

            var log = laest.First();
            domain.SetData("svar", string.Join("|", logget.Result, laest.Count, log.Report, log.PluginType, log.Valid, global::ModuleCaller.ModuleCaller.GetPluginLog("", "", "", "1001", DateTime.Today, DateTime.Today) == null, log.Info,
                global::ModuleCaller.ModuleCaller.GetSqlInfo("k", "c", "s", "Varme & vand", "1001")?.Sql));
        }

        [Fact]
        public void Obtedex_LogInKunMedKendtBrugerOgAdgangskode()
        {
            StandIn.Ensure();
            var server = new ObtedexServer(StandIn.DbId);

            Assert.True(server.Login("42001", "anne", "Forbrug2025"));
            Assert.False(server.Login("42001", "anne", "forkert"));
            Assert.False(server.Login("42001", "", "Forbrug2025"));
        }
    }
}
