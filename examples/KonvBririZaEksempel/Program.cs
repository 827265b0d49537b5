// Example: the calls of the KonvBririZaToolbox library the way a program makes them, against the
// database of the dbid given (the SQL Server stand-in of stubs/SqlServer, its dbid written by
// dbid.sh with the address of the HTTP stand-ins), printing what came back.
//   mono KonvBririZaEksempel.exe Drift
using System;
using System.IO;
using KonvBririZaToolbox.Db;
using KonvBririZaToolbox.ForretningsgangStatus;
using KonvBririZaToolbox.Generel;
using KonvBririZaToolbox.Login;
using KonvBririZaToolbox.Note;
using KonvBririZaToolbox.Sikkerhed;

namespace KonvBririZaEksempel
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            var dbid = args.Length > 0 ? args[0] : "Drift";
            var db = new BririZaDatabase(dbid);
            var service = db.FindServiceDetaljer();

            var obtedex = new ObtedexServer(dbid);
            Console.WriteLine($"Login anne/forkert: {obtedex.Login(service.ServiceNr, "anne", "forkert")}");
            Console.WriteLine($"Login anne/Forbrug2025: {obtedex.Login(service.ServiceNr, "anne", "Forbrug2025")}");

            var bruger = new Bruger(db.Connectionstring);
            Console.WriteLine($"Bruger ANNE findes: {bruger.FindesBrugerIValdafen("ANNE")}, UKENDT findes: {bruger.FindesBrugerIValdafen("UKENDT")}");

            var fil = new NoteExport(db.Connectionstring).Export(501, Path.GetTempPath());
            Console.WriteLine($"Note 501 eksporteret til {fil}: {File.ReadAllText(fil)}");
            new NoteImport(db.Connectionstring, new Note { NoteId = 777, TabelNavn = "LEJER", RecordId = 12, Dato = DateTime.Today, BrugerInit = "ANNE", NoteRTF = File.ReadAllBytes(fil), OprettetAf = "ANNE", RettetAf = "ANNE", OprettetDato = DateTime.Today, RettetDato = DateTime.Today }).Import();
            Console.WriteLine("Note 777 importeret fra filen");

            var guide = new IndflytningsGuideClass(db.Server, db.Database, db.UserName, db.Password, db.Integrated);
            var beskeder = guide.StartGuide(new Indflytningsdata { SelskabNr = 1, EjendomNr = 10, LejemaalNr = 4, IndflytJur1Navn1 = "Karen Holm", IndflytJur1Adresse1 = "Ahornvej 1, 2. tv", IndflytJur1PostNr = "8000", IndflytJur1EMail = "karen@holm.example", BrugerInit = "ANNE", BogforFraflytterDato = new DateTime(2026, 2, 1) });
            foreach (var besked in beskeder)
                Console.WriteLine($"Indflytningsguide: {besked.InfoType} {besked.Title} {besked.Message} (forrstat {besked.MessageInt})");

            var fraflytning = new FraflytningsGuideClass(db.Server, db.Database, db.UserName, db.Password, db.Integrated);
            foreach (var besked in fraflytning.StartGuide(new Fraflytningsdata { LejerId = 4006, FraflytningDato = new DateTime(2026, 3, 31), BrugerInit = "ANNE" }))
                Console.WriteLine($"Fraflytningsguide: {besked.InfoType} {besked.Title} {besked.Message} (forrstat {besked.MessageInt})");

            Console.WriteLine($"Licens {service.ServiceNr}-{service.Debitor} gyldig: {db.ValidateModuleInfo(service.ServiceNr + "-" + service.Debitor)}");
            Console.WriteLine($"Beløb og dato: {StringHelper.ToBoligBelobString(5765.75)} {StringHelper.ToBoligDatoString(new DateTime(2026, 2, 1))}");
        }
    }
}
