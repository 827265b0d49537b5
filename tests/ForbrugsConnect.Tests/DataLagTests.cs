/*
 * Tests the data layer against the database named by StandIn.DbId: stored procedure rows mapped
 * onto models, the parameters as they appear in StandIn.Log(), unknown ids and procedures, system
 * settings read and saved, nullable expense quantities and code lookups. A static constructor
 * calls StandIn.Ensure and then builds one DatabaseSettings that every test shares. Tests that
 * check what was sent read the text of StandIn.Log(). Some first take its length so that only text
 * logged afterwards is searched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ForbrugsConnectDAL;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDbSetup;
using KonvBririZaToolbox.Kode;
using Xunit;

namespace ForbrugsConnect.Tests
{
    public class DataLagTests
    {
        /// <summary>
        /// Shared by all tests and built once, only after StandIn.Ensure has run.
        /// </summary>
        private static readonly DatabaseSettings Db;

        static DataLagTests()
        {
            StandIn.Ensure();
            Db = new DatabaseSettings(StandIn.DbId);
        }

        [Fact]
        public void DbSetup_SenderSinePrecedurerTilDatabasen()
        {
            Assert.Contains("CREATE PROCEDURE [dbo].[" + DbName.EjendommeStoredProcedureName + "]", StandIn.Log());
        }

        [Fact]
        public void UkendtDbId_SigerAtDbIdFindesIkke()
        {
            // ThrowsAny accepts any exception type, so only the message text, which must name the
            // id, is pinned down.
            var fejl = Assert.ThrowsAny<Exception>(() => new DatabaseSettings("Ukendt"));
            Assert.Contains("DbId 'Ukendt' findes ikke", fejl.Message);
        }

        [Fact]
        public void Procedurer_MappesTilModellerneMedDeresTyper()
        {
            var ejendomme = Db.ExecuteStoredProcedure<EjendomModel>(DbName.EjendommeStoredProcedureName).ToList();
            // The properties come back in this order, so index 1 is the second one, whose number
            // is 20.
            Assert.Equal(new[] { "Ahornparken", "Bøgely", "Cedergården" }, ejendomme.Select(e => e.EjendomNavn));
            Assert.Equal(20, ejendomme[1].EjendomNr);

            // Parametre(10) asks for property 10 of company 1. Row 0 is still open, with a null
            // AfsluttetDato, while row 1 has been closed.
            var regnskaber = Db.ExecuteStoredProcedure<RegnskabModel>(DbName.RegnskaberFraEjendomStoredProcedureName, Parametre(10)).ToList();
            Assert.Equal(3, regnskaber.Count);
            Assert.Equal(new DateTime(2025, 12, 31), regnskaber[0].RegnskabSlut);
            Assert.Null(regnskaber[0].AfsluttetDato);
            Assert.Equal(new DateTime(2025, 3, 1), regnskaber[1].AfsluttetDato);
            Assert.Equal("I", regnskaber[0].KendeTegn);
        }

        [Fact]
        public void Parametre_NaarFremMedDeresVaerdier()
        {
            Db.ExecuteStoredProcedure<RegnskabModel>(DbName.RegnskaberFraEjendomStoredProcedureName, Parametre(20)).ToList();
            // Each parameter is logged on its own indented line after EXEC, in the order Parametre
            // adds them, so @selskabNr must come directly before @ejendomNr.
            Assert.Contains("EXEC " + DbName.RegnskaberFraEjendomStoredProcedureName + Environment.NewLine + "    @selskabNr = 1" + Environment.NewLine + "    @ejendomNr = 20", StandIn.Log());
        }

        [Fact]
        public void UkendtProcedure_GiverTomListe()
        {
            // Property 40 has no accounts, and a procedure name the database lacks also gives an
            // empty result rather than an exception.
            Assert.Empty(Db.ExecuteStoredProcedure<RegnskabModel>(DbName.RegnskaberFraEjendomStoredProcedureName, Parametre(40)));
            Assert.Empty(Db.ExecuteStoredProcedure<EjendomModel>("spFindesIkke"));
        }

        [Fact]
        public void SystemSettingsLoader_LaeserXmlFraDsSettingOgEnFejletGemningSigerFra()
        {
            var settings = new SystemSettingsLoader(StandIn.DbId, "ForbrugsConnect").Load();
            Assert.Equal(701, settings.NoteTypeBilled);
            Assert.Equal("Vand", settings.RegnskabTyper[1].RegnskabTypeTekst);

            // A database that can't be reached.
            StandIn.PegDbId("Lukket", 1);
            // Save against the unreachable id must raise an exception; the settings loaded above
            // are simply reused as the payload.
            Assert.ThrowsAny<Exception>(() => new SystemSettingsLoader("Lukket", "ForbrugsConnect").Save(settings));
        }

        [Fact]
        public void Udgift_TommeMaengderLaesesOgGemmesIgenSomNull()
        {
            var udgift = Db.HentRegnskabUdgifter(21).Single();
            Assert.Null(udgift.StartMaengde);
            // Only text logged after this point is searched, so calls made by earlier tests cannot
            // satisfy the assertion.
            var start = StandIn.Log().Length;
            Db.SaveRegnskabUdgift(udgift);
            // A quantity read as null must be sent back as SQL NULL, and its amount on the next
            // line as NULL too.
            Assert.Contains($"    @StartMaengde = NULL{Environment.NewLine}    @StartMaengdeBelob = NULL", StandIn.Log().Substring(start));
        }

        [Fact]
        public void Koder_LaesesFraKodeTabellen()
        {
            // Koder is built from the bare connection string of the database, not from the
            // DatabaseSettings object.
            var koder = new Koder(Db.ValdafenDb.Connectionstring);
            Assert.Equal(new[] { "Varme", "Vand", "El" }, koder.GetKoderByKodeTabel("REGNSKABTYPE").Select(k => k.KodeTekst));
            Assert.Equal(1, koder.GetKoderByKodeId(501).TagNum);
        }

        private static List<KeyValuePair<string, object>> Parametre(int ejendomNr)
        {
            return new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>("@selskabNr", 1),
                new KeyValuePair<string, object>("@ejendomNr", ejendomNr),
                new KeyValuePair<string, object>("@aarTilbage", 3),
                new KeyValuePair<string, object>("@aktiveRegnskaber", true),
                new KeyValuePair<string, object>("@afsluttetRegnskaber", true)
            };
        }
    }
}
