/*
 * Round-trip tests for the archive formats. Archives built in memory from text and component
 * entries are written to bytes and read back, and the tests check that ids, text, typed property
 * values and edits made before saving survive. They also check that input without the signature,
 * or cut short, is refused with the expected exception type.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using KonvBririZaToolbox.BrReader;
using KonvBririZaToolbox.ForretningsgangStatus;
using KonvToolbox;
using Xunit;

namespace ForbrugsConnect.Tests
{
    public class ArkivTests
    {
        /// <summary>
        /// Text entry with the id doubling as caption and the text stored as code page 1252 bytes.
        /// </summary>
        internal static TuObjektMappe Tekst(string id, string tekst)
        {
            return new TuObjektMappe { ObjektType = ObjektTyper.OtTekst, Id = id, Caption = id, ObjektStream = new MemoryStream(Encoding.GetEncoding(1252).GetBytes(tekst)) };
        }

        /// <summary>
        /// A component stream as the Delphi side writes it: TPF0, class, name, typed properties.
        /// </summary>
        internal static TuObjektMappe Komponent(string id, string klasse, params (string navn, byte type, byte[] vaerdi)[] props)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("TPF0"));
            // BinaryWriter.Write(string) puts a length prefix before the UTF-8 bytes, one byte for
            // strings under 128 bytes, so class, name and property names each get a one-byte
            // length.
            w.Write(klasse);
            w.Write(id);
            foreach (var p in props)
            {
                w.Write(p.navn);
                w.Write(p.type);
                // Value bytes go out raw, so the caller supplies any length of its own, as Navn
                // does with 3 before Ane.
                w.Write(p.vaerdi);
            }
            w.Write((byte)0);
            w.Write((byte)0);
            return new TuObjektMappe { ObjektType = ObjektTyper.OtKomponent, Id = id, Caption = klasse, ObjektStream = ms };
        }

        [Fact]
        public void BrData_ToBytes_LaesesTilbageAfReadArchive()
        {
            var data = new BrData { Tekst("Indstillinger", "Database=Valdafen\r\nBogfor=J\r\n"), Tekst("Tom", "") };
            data.ChangeValue("database", "Test");

            var laest = DelphiStreamUtil.ReadArchive(new MemoryStream(data.ToBytes()));

            Assert.Equal(new[] { "Indstillinger", "Tom" }, laest.Select(o => o.Id));
            Assert.Equal("Database=Valdafen\r\nBogfor=J\r\n", laest[0].Data);
            // Bogfor is stored as J but read back as true, and a key that is missing gives the
            // default passed in.
            Assert.Equal("true", laest.GetValue("Bogfor", "x"));
            Assert.Equal("x", laest.GetValue("Mangler", "x"));
        }

        [Fact]
        public void ReadArchive_AfviserDataUdenSignaturOgEtAfkortetArkiv()
        {
            // Assert.Throws wants the exact type. Five bytes without the signature must raise a
            // plain Exception, and an archive cut three bytes short an IOException, not a subtype
            // of either.
            Assert.Throws<Exception>(() => DelphiStreamUtil.ReadArchive(new MemoryStream(new byte[] { 1, 2, 3, 4, 5 })));
            var arkiv = new BrData { Tekst("Indstillinger", "Database=Valdafen\r\nBogfor=J\r\n") }.ToBytes();
            Assert.Throws<IOException>(() => DelphiStreamUtil.ReadArchive(new MemoryStream(arkiv, 0, arkiv.Length - 3)));
        }

        [Fact]
        public void ForrstatData_SaveLaesesTilbageAfLoadFromStream()
        {
            var data = new ForrstatData();
            data.LoadFromStream(new MemoryStream(new BrData { Tekst("Indstillinger", "Bogfor=J\r\n"), Tekst("Tom", "") }.ToBytes()));

            var laest = new ForrstatData();
            laest.LoadFromStream(data.Save());

            Assert.Equal(new[] { "Indstillinger", "Tom" }, laest.Select(o => o.Key));
            Assert.Equal("Bogfor=J\r\n", laest[0].Value.Data);
        }

        [Fact]
        public void ForretningsgangStatus_GemmerTypedeVaerdierOgLaeserDemTilbage()
        {
            var status = new ForretningsgangStatus("Data Source=127.0.0.1,1;Connect Timeout=1")
            {
                Komponent("LejerL", "TLejerL",
                    ("Navn", 6, new byte[] { 3, (byte)'A', (byte)'n', (byte)'e' }),
                    ("Brev1Nr", 4, BitConverter.GetBytes(7)),
                    ("Done", 9, new byte[0]))
            };

            // Brev1Nr, given as the text 12, must come back as the number 12, while a property
            // that does not exist makes ChangeValue return false.
            Assert.True(status.ChangeValue("LejerL", "Brev1Nr", "12"));
            Assert.True(status.ChangeValue("LejerL", "Done", "False", Brconsts.BrTypeBooleanFalse));
            Assert.False(status.ChangeValue("LejerL", "Mangler", "1"));
            status.AddValue("LejerL", new DataItem { PropName = "Flyt", PropType = (byte)Brconsts.BrTypeDateTime, PropValue = new DateTime(2026, 3, 1) });
            status.RemoveValue("LejerL", "Navn");

            var stream = status.SaveToStream();
            var laest = new ForretningsgangStatus("Data Source=127.0.0.1,1;Connect Timeout=1");
            laest.LoadFromStream(stream);

            Assert.Equal("TLejerL", laest[0].ForrStatDataList.ClassName);
            Assert.Null(laest.GetProperty("LejerL", "Navn"));
            Assert.Equal(12, laest.GetProperty("LejerL", "Brev1Nr").PropValue);
            Assert.Equal(false, laest.GetProperty("LejerL", "Done").PropValue);
            Assert.Equal(new DateTime(2026, 3, 1), laest.GetProperty("LejerL", "Flyt").PropValue);
        }

        [Fact]
        public void DataItem_SandVaerdiSkifterTilBoolVaerdiType()
        {
            // Types 8 and 9 carry false and true through the type alone. Setting True turns 8 into
            // 9, and the default turns it back to 8 with the value false.
            var item = new DataItem { PropName = "Done", PropType = 8 };
            item.SetValueFromType("True");
            Assert.Equal(9, item.PropType);
            item.SetToDefault();
            Assert.Equal(8, item.PropType);
            Assert.Equal(false, item.PropValue);
        }
    }
}
