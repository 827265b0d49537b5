/*
 * Checks helper code that needs no database. One test turns a connection string into its OLE DB
 * form. The others make round trips of objects through SerializerHelper's XML, one with CData
 * members.
 */
using System.Collections.Generic;
using ForbrugsConnectDAL.Model;
using KonvBririZaToolbox.Db;
using KonvToolbox;
using Xunit;

namespace ForbrugsConnect.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void ConvertDelphiconnectionString_BygerOleDbForm()
        {
            // The keys come out in a fixed order, whatever order they went in. A password that
            // holds '=' (a=b) comes through whole.
            Assert.Equal("Provider=SQLOLEDB.1;Persist Security Info=False;User ID=sa;Password=a=b;Initial Catalog=Valdafen;Data Source=srv",
                BririZaDatabase.ConvertDelphiconnectionString("Data Source=srv;Initial Catalog=Valdafen;User ID=sa;Password=a=b"));
            // Integrated Security=True becomes SSPI, and no user or password is written.
            Assert.Equal("Provider=SQLOLEDB.1;Persist Security Info=False;Integrated Security=SSPI;Initial Catalog=Valdafen;Data Source=srv",
                BririZaDatabase.ConvertDelphiconnectionString("Data Source=srv;Initial Catalog=Valdafen;Integrated Security=True"));
        }

        [Fact]
        public void SystemSettings_GemtSomXmlLaesesTilbage()
        {
            // The message holds <, & and double quotes, which the XML round trip must escape and
            // then restore unchanged.
            var settings = new SystemSettings
            {
                NoteTypeBilled = 4,
                OpgoerelsesMeddelelse = "Forbrug <1> & \"2\"",
                RegnskabTyper = new List<RegnskabTyper> { new RegnskabTyper { RegnskabTypeId = 2, NoteTypeForbrugTekst = "Vand" } }
            };

            var laest = SerializerHelper.LoadXmlString<SystemSettings>(SerializerHelper.SaveToXmlString(settings));

            Assert.Equal(4, laest.NoteTypeBilled);
            Assert.Equal(settings.OpgoerelsesMeddelelse, laest.OpgoerelsesMeddelelse);
            Assert.Equal("Vand", laest.RegnskabTyper[0].NoteTypeForbrugTekst);
        }

        public class MedCData
        {
            public CData Tekst { get; set; }
            /// <summary>
            /// Tom is left unset, so loading must also cope with a CData member that was null when
            /// saved.
            /// </summary>
            public CData Tom { get; set; }
        }

        [Fact]
        public void CData_SkrivesSomCDataOgLaesesTilbage()
        {
            // The string is turned into CData by an implicit conversion and read back with an
            // explicit cast. The raw text must sit in a CDATA section, not escaped.
            var xml = SerializerHelper.SaveToXmlString(new MedCData { Tekst = "a<b>&c" });
            Assert.Contains("<![CDATA[a<b>&c]]>", xml);
            var laest = SerializerHelper.LoadXmlString<MedCData>(xml);
            Assert.Equal("a<b>&c", (string)laest.Tekst);
        }
    }
}
