using System;
using System.IO;
using System.Text;
using KonvBririZaToolbox.Db;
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
            var note = new Note { NoteId = 777, TabelNavn = "LEJER", RecordId = 12, Dato = new DateTime(2025, 3, 1), BrugerInit = "ANNE", NoteRTF = new byte[] { 1, 2 }, OprettetAf = "ANNE", RettetAf = "ANNE", OprettetDato = new DateTime(2025, 3, 1), RettetDato = new DateTime(2025, 3, 1) };

            new NoteImport(Db.Connectionstring, note).Import();

            var n = Environment.NewLine;
            Assert.Contains($"    @noteid = 777{n}    @tabelnavn = LEJER{n}    @recordid = 12{n}    @dato = 2025-03-01 00:00:00", StandIn.Log());
        }

        [Fact]
        public void Bruger_FindesKunNaarValdafenKenderDen()
        {
            var bruger = new Bruger(Db.Connectionstring);
            Assert.True(bruger.FindesBrugerIValdafen("ANNE"));
            Assert.False(bruger.FindesBrugerIValdafen("UKENDT"));
        }

        [Fact]
        public void ValidateModuleInfo_AfviserNoeglen()
        {
            Assert.Equal("1001", Db.FindServiceDetaljer().Debitor);
            Assert.False(Db.ValidateModuleInfo("42001-1001"));
        }
    }
}
