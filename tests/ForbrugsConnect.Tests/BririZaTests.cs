using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using KonvBririZaToolbox.Db;
using KonvBririZaToolbox.ForretningsgangStatus;
using KonvBririZaToolbox.Note;
using KonvBririZaToolbox.Sikkerhed;
using Xunit;

namespace ForbrugsConnect.Tests
{
    /// <summary>
    /// The BririZa toolbox's calls the program doesn't make, against the SQL Server stand-in.
    /// </summary>
    public class BririZaTests
    {
        private static readonly BririZaDatabase Db;

        static BririZaTests()
        {
            StandIn.Ensure();
            Db = new BririZaDatabase(StandIn.DbId);
        }

        [Fact]
        public void NoteExport_SkriverFilenNotenNavngiver()
        {
            var mappe = Path.Combine(Path.GetTempPath(), "forbrugsconnect-noter");
            Directory.CreateDirectory(mappe);

            var fil = new NoteExport(Db.Connectionstring).Export(501, mappe);

            Assert.Equal(Path.Combine(mappe, "aflæsning_2025.txt"), fil);
            Assert.Equal("Måler 1: 1520", File.ReadAllText(fil, Encoding.UTF8));
        }

        [Fact]
        public void NoteImport_SenderNotenMedSineVaerdier()
        {
            // A note read from a row without RTF data or file name.
            var note = new Note { NoteId = 777, TabelNavn = "LEJER", RecordId = 12, Dato = new DateTime(2025, 3, 1), BrugerInit = "ANNE", NoteRTF = null, Filnavn = null, OprettetAf = "ANNE", RettetAf = "ANNE", OprettetDato = new DateTime(2025, 3, 1), RettetDato = new DateTime(2025, 3, 1) };
            var start = StandIn.Log().Length;

            new NoteImport(Db.Connectionstring, note).Import();

            var n = Environment.NewLine;
            var log = StandIn.Log().Substring(start);
            Assert.Contains($"    @noteid = 777{n}    @tabelnavn = LEJER{n}    @recordid = 12{n}    @dato = 2025-03-01 00:00:00", log);
            // Even with NoteRTF null, the MIME type sent must be text/richtext.
            Assert.Contains("    @MIMEType = text/richtext", log);
        }

        [Fact]
        public void Bruger_FindesKunNaarValdafenKenderDen()
        {
            var bruger = new Bruger(Db.Connectionstring);
            Assert.True(bruger.FindesBrugerIValdafen("ANNE"));
            Assert.False(bruger.FindesBrugerIValdafen("UKENDT"));
        }

        [Fact]
        public void Indflytningsguide_GemmerKopienMedIndflytterensVaerdierOgKraeverEnTomgangslejer()
        {
            var guide = new IndflytningsGuideClass(Db.Server, Db.Database, Db.UserName, Db.Password, false);
            Indflytningsdata Data(int lejemaalNr) => new Indflytningsdata { SelskabNr = 1, EjendomNr = 10, LejemaalNr = lejemaalNr, IndflytJur1Navn1 = "Karen Holm", BrugerInit = "ANNE", BogforFraflytterDato = new DateTime(2026, 2, 1) };
            var start = StandIn.Log().Length;

            // Lease 1-10-5 has no tenant. The guide must report this and issue no update of
            // ForrStat before the second, valid call on lease 4.
            var afvist = guide.StartGuide(Data(5));
            Assert.True(afvist.HasError());
            Assert.Contains("Der mangler en lejer på lejemål '1-10-5'", string.Join(" ", afvist.Select(b => b.Message)));
            Assert.DoesNotContain("update ForrStat", StandIn.Log().Substring(start));

            var beskeder = guide.StartGuide(Data(4));

            Assert.False(beskeder.HasError(), beskeder.FirstOrDefault()?.Message);
            var log = StandIn.Log().Substring(start);
            Assert.Contains("where lejerid = 5001", log);
            // 9001 is the ForrStatID whose @bytes parameter holds the saved archive.
            var arkiv = GemtArkiv(log, 9001);
            Assert.Equal("Karen Holm", arkiv.GetProperty("LejerL", "IndflytJur1Navn1").PropValue);
            Assert.Equal(0, arkiv.GetProperty("LejerL", "LejerAdresseID").PropValue);
            Assert.Equal(3, arkiv.GetProperty("LejerL", "Brev1Nr").PropValue);
            Assert.Equal(false, arkiv.GetProperty("Fase1", "Done").PropValue);
            // DoneUserInit must be absent altogether, not merely empty.
            Assert.Null(arkiv.GetProperty("Fase1", "DoneUserInit"));
        }

        [Fact]
        public void Fraflytningsguide_GemmerKopienMedDefinitionensBreveOgKraeverEnFraflytningsdatoOgEnBoende()
        {
            var guide = new FraflytningsGuideClass(Db.Server, Db.Database, Db.UserName, Db.Password, false);
            var start = StandIn.Log().Length;

            Assert.True(guide.StartGuide(new Fraflytningsdata { LejerId = 4006, BrugerInit = "ANNE" }).HasError());
            Assert.DoesNotContain("ForrStat", StandIn.Log().Substring(start));

            var beskeder = guide.StartGuide(new Fraflytningsdata { LejerId = 4006, FraflytningDato = new DateTime(2026, 3, 31), BrugerInit = "ANNE" });

            Assert.False(beskeder.HasError(), beskeder.FirstOrDefault()?.Message);
            var log = StandIn.Log().Substring(start);
            Assert.Contains("@FraflytFrigorDato = 2026-03-31", log);
            var arkiv = GemtArkiv(log, 9002);
            Assert.Equal("", arkiv.GetProperty("LejerL", "FraflytJur1Navn1").PropValue);
            Assert.Null(arkiv.GetProperty("LejerL", "GemData"));
            Assert.Equal(5, arkiv.GetProperty("LejerL", "Brev1Nr").PropValue);
            Assert.Equal(7, arkiv.GetProperty("LejerL", "BrevOpsigelseNr").PropValue);
            Assert.Equal(false, arkiv.GetProperty("Fase1", "Done").PropValue);

            // Tenant 4008 on lease 7, whose latest row is already an empty period (9).
            var tomgang = guide.StartGuide(new Fraflytningsdata { LejerId = 4008, FraflytningDato = new DateTime(2026, 3, 31), BrugerInit = "ANNE" });
            Assert.Contains("Aktuelle Lejer har ikke et boende lejernr.: '1-10-7-9'", string.Join(" ", tomgang.Select(b => b.Message)));
        }

        /// <summary>
        /// The archive a guide saved, read back from the bytes the stand-in logged.
        /// </summary>
        private static ForretningsgangStatus GemtArkiv(string log, int forrStatId)
        {
            // The pattern needs ForrStatID just before @bytes in the logged parameters, with the
            // bytes written as 0x followed by upper-case hex digits. With no match, the group's
            // value is empty and an empty stream is loaded.
            var hex = Regex.Match(log, $"ForrStatID = {forrStatId}\\s+@bytes = 0x([0-9A-F]+)").Groups[1].Value;
            var arkiv = new ForretningsgangStatus(Db.Connectionstring);
            // Each pair of hex digits becomes one byte, so 0A1F gives the bytes 0x0A and 0x1F.
            arkiv.LoadFromStream(new MemoryStream(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray()));
            return arkiv;
        }

        [Fact]
        public void ValidateModuleInfo_AfviserNoeglen()
        {
            Assert.Equal("1001", Db.FindServiceDetaljer().Debitor);
            Assert.False(Db.ValidateModuleInfo("42001-1001"));
        }
    }
}
