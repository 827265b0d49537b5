/*
 * Builds a guide status for a lease unit and prepares it for a new Lejer. StartGuide has a status
 * copy created and loads it, clears carried-over fields and writes the incoming party's details
 * and fixed flags. It then resets every tguidefase component, copies settings and letter numbers
 * from the status's definition, writes billing settings and a computed one-off due date to the
 * Lejer row, and saves the status. Helper queries take running days from an earlier Lejer row of
 * the same unit or from the Ejendom row, and turn code ids into dates through DateFunctions.
 * UpdateLetter is a separate entry that sets one letter date on a Lejer row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using KonvToolbox;
using KonvBririZaToolbox.BrReader;
using KonvBririZaToolbox.Db;
using KonvBririZaToolbox.Generel;
using KonvBririZaToolbox.Kode;
using UsdDato;

namespace KonvBririZaToolbox.ForretningsgangStatus
{
    public class IndflytningsGuideClass
    {
        /// <summary>
        /// Only StartGuide uses these values. UpdateLetter and every helper open a parameterless
        /// BririZaDatabase, so they never see what was passed to the constructor.
        /// </summary>
        private readonly string _server;
        private readonly string _database;
        private readonly string _username;
        private readonly string _password;
        private readonly bool _integrated;
        /// <summary>
        /// Placeholders: {0} is the lejerid, {1} a ready SQL date literal or the word null, and {2}
        /// the letter number, so letterno 3 targets column Brev3AfsendtDato.
        /// </summary>
        private const string LejerUpdateDateSql = "Update Lejer Set Brev{2}AfsendtDato = {1} where lejerid = {0} ";
        /// <summary>
        /// {0} and {1} are formatted in as the lejerid and the one-off due-date literal; the other
        /// five values go in as SqlCommand parameters.
        /// </summary>
        private const string LjerUpdateSql = "Update Lejer Set OpkrStdAntalTerminer = @antalTerminer,   OpkrStdStartMd = @startMd, OpkrMetode = @opkrMetode, Lobedage = @lobedage, FraflytIstandPeriode=@fraflytperiode, IndflytOpkrEngangDato = {1} where lejerid = {0} ";

        /// <summary>
        /// Property names that ResetFields leaves untouched when it sets OtStrenge values to "0".
        /// </summary>
        private readonly List<string> _ignoreList = new List<string>
        {
            "StatusSLVersion"
        };

        /// <summary>
        /// Properties of the LejerL entry that ResetFields returns to their default through
        /// SetToDefault.
        /// </summary>
        private readonly List<string> _resetList = new List<string>
            {
                "LejerAdresseID",
                "Jur2AdresseID",
                "SamleverAdresseID",
                "IfErindringIdKontraktRetur",
                "IfErindringIdLejerBetaling"
            };

        public IndflytningsGuideClass(string server, string database, string username, string password,
                                      bool isIntegrated)
        {
            _server = server;
            _database = database;
            _username = username;
            _password = password;
            _integrated = isIntegrated;
        }

        public InfoMessages StartGuide(Indflytningsdata data)
        {
            var infoMessages = new InfoMessages();
            try
            {
                // Only this object gets the constructor's credentials. The ForrStat and status
                // objects take its values with integrated forced to false, whatever was passed in.
                var db = new BririZaDatabase(_server, _database, _username, _password, _integrated);
                var brReader = new ForrStat(db.Server, db.Database, db.UserName, db.Password, false);
                // With no LejemaalId the unit is named by SelskabNr, EjendomNr and LejemaalNr,
                // otherwise by the id. The returned id is the status copy that is loaded next and
                // reported on success.
                var forrStatId = data.LejemaalId == null
                                     ? brReader.CreateIndflytGuideCopy(data.SelskabNr, data.EjendomNr, data.LejemaalNr,
                                                                       data.BogforFraflytterDato, data.BrugerInit, null, false)
                                     : brReader.CreateIndflytGuideCopy(data.LejemaalId, data.BogforFraflytterDato,
                                                                       data.BrugerInit, null, false);
                var forretningsgangStatus = new ForretningsgangStatus(db.Server, db.Database, db.UserName, db.Password, false);
                forretningsgangStatus.LoadById(forrStatId);
                // Runs before any value is written, so the reset only touches what the copy
                // carried over and not the values set below.
                ResetFields(forretningsgangStatus);
                // Each call sets the LejerL property, or adds it when ChangeValue returns false.
                // The Encoding string type is used for names, addresses and e-mail, and plain
                // BrTypeString8 for PostNr, CprNr and phone numbers.
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1Navn1", data.IndflytJur1Navn1, Brconsts.BrTypeString8Encoding);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1Navn2", data.IndflytJur1Navn2, Brconsts.BrTypeString8Encoding);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1Adresse1", data.IndflytJur1Adresse1, Brconsts.BrTypeString8Encoding);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1Adresse2", data.IndflytJur1Adresse2, Brconsts.BrTypeString8Encoding);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1PostNr", data.IndflytJur1PostNr, Brconsts.BrTypeString8);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1CPRNr", data.IndflytJur1CprNr, Brconsts.BrTypeString8);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1TelefonPrivat", data.IndflytJur1TelefonPrivat, Brconsts.BrTypeString8);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1EMail", data.IndflytJur1EMail, Brconsts.BrTypeString8Encoding);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1TelefonMobil", data.IndflytJur1TelefonMobil, Brconsts.BrTypeString8);

                // Fixed values independent of the input; each boolean property carries its text
                // together with the matching True or False type.
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "BogforFraflytter", "True", Brconsts.BrTypeBooleanTrue);
                // The date is stored as text formatted with the current UI culture, through the
                // ChangeValue overload that takes no type.
                ChangeForrstatValueDateTime(forretningsgangStatus, "LejerL", "BogforFraflytterDato", data.BogforFraflytterDato.ToString(CultureInfo.CurrentUICulture), Brconsts.BrTypeDateTime);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "KontraktTeksterHentet", "False", Brconsts.BrTypeBooleanFalse);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytLinierDannet", "False", Brconsts.BrTypeBooleanFalse);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytAdresseOpdateret", "False", Brconsts.BrTypeBooleanFalse);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytAdresseFlytning", "aftSkalFlytte", Brconsts.BrTypeString8A);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "AdresseFraTilbud", "False", Brconsts.BrTypeBooleanFalse);
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "IndflytJur1AdresseID", "0", Brconsts.BrTypeInteger);
                // Clears Done, DoneUserInit and DoneDateTime on the guide phase components so
                // every phase starts unfinished.
                ResetGuideStatus(forretningsgangStatus);
                // This writes the Lejer row in the database before Save. If Save then throws, an
                // error is returned while that row is already changed.
                UpdateForrStatFromforrDef(forretningsgangStatus, data.BogforFraflytterDato);
                forretningsgangStatus.Save();
                // Success carries the new status id. The error path below uses -1 and the
                // flattened exception text instead of rethrowing.
                infoMessages.AddSucces("Start indflytningsguide","", forrStatId);
            }
            catch (Exception ex)
            {
                infoMessages.AddError("Create Error", ex.FlattenException(), -1);
            }
            return infoMessages;
        }

        /// <summary>
        /// A letterno outside 1 to 20 returns false without touching the database, and a null date
        /// writes SQL null into the column. Any exception from connecting or executing also gives
        /// false, so a caller cannot tell a bad number from a failed write.
        /// </summary>
        public bool UpdateLetter(int lejerid, int letterno, DateTime? date)
        {
            try
            {
                if (letterno < 1 || letterno > 20)
                    return false;

                // SqlHelper turns the date into the literal that fills placeholder {1}.
                var datetimeStr = date == null ? "null" : SqlHelper.ConvertToSqlString(date);
                var db = new BririZaDatabase();
                using (var connection = db.DbConnection)
                {
                    using (var command = new SqlCommand(string.Format(LejerUpdateDateSql, lejerid, datetimeStr, letterno), connection))
                    {
                        connection.Open();
                        try
                        {
                            // The affected row count is ignored, so a lejerid that matches no row
                            // still returns true.
                            command.ExecuteNonQuery();
                        }
                        finally
                        {
                            connection.Close();
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Loads the definition the status points at and uses only its first BrData. It first
        /// writes the Lejer row, then copies flags and letter numbers into LejerL. An empty
        /// definition list throws at the index, which ends in StartGuide's error message.
        /// </summary>
        private void UpdateForrStatFromforrDef(ForretningsgangStatus forretningsgangStatus, DateTime? indflytDato)
        {
            var db = new BririZaDatabase();
            var brReader = new BrReader.BrReader(db.Server, db.Database, db.UserName, db.Password, false);
            var brData = brReader.LoadById(forretningsgangStatus.ForrDefId)[0];
            UpdateLejer(brData, forretningsgangStatus,indflytDato);

            // Each call reads the definition value named by the third string, falls back to the
            // given default, and writes it under the second name. A boolean with no definition
            // value therefore becomes N.
            ChangeOrAddValue(forretningsgangStatus,brData,"LejerL", "BogforEngangPaaHovedlejemaal", "HovedlejerOpkrEngangsposter", "N", Brconsts.BrTypeBooleanFalse);
            ChangeOrAddValue(forretningsgangStatus, brData,"LejerL", "BogforEngangPaaHovedlejemaal","HovedlejerOpkrEngangsposter", "N", Brconsts.BrTypeBooleanFalse);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "DigitalSignaturBenyttes", "DigitalSignaturBenyttes","N", Brconsts.BrTypeBooleanFalse);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "OpkrForsteTermin", "OpkrForsteTermin","N", Brconsts.BrTypeBooleanFalse);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "OpkrForsteTerminSeparat", "OpkrForsteTerminSeparat","N", Brconsts.BrTypeBooleanFalse);

            // Letter numbers 1 to 20 map definition BrevNBrevNr to status BrevNNr, each defaulting
            // to 0.
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev1Nr", "Brev1BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev2Nr", "Brev2BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev3Nr", "Brev3BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev4Nr", "Brev4BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev5Nr", "Brev5BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev6Nr", "Brev6BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev7Nr", "Brev7BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev8Nr", "Brev8BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev9Nr", "Brev9BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev10Nr", "Brev10BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev11Nr", "Brev11BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev12Nr", "Brev12BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev13Nr", "Brev13BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev14Nr", "Brev14BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev15Nr", "Brev15BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev16Nr", "Brev16BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev17Nr", "Brev17BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev18Nr", "Brev18BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev19Nr", "Brev19BrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "Brev20Nr", "Brev20BrevNr", "0", Brconsts.BrTypeInteger);

            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "IndflytOpkrBrevNr", "IndflytOpkrBrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "IndflytOpkrOrdinaerBrevNr", "IndflytOpkrOrdinaerBrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "LejeKontraktAnnullerBrevNr", "LejekontraktAnnullerBrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "LejeKontraktRykkerBrevNr", "LejekontraktRykkerBrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "IndflytOpkrRykkerBrevNr", "IndflytOpkrRykkerBrevNr", "0", Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus, brData, "LejerL", "NoglerUdleveretBrevNr", "NoglerUdleveretBrevNr", "0", Brconsts.BrTypeInteger);
        }

        /// <summary>
        /// Walks every entry but touches only components whose class name, lower-cased, equals
        /// tguidefase. Done is set to false where it exists, while DoneUserInit and DoneDateTime
        /// are removed from the component's list rather than blanked.
        /// </summary>
        private void ResetGuideStatus(ForretningsgangStatus forretningsgangStatus)
        {
            foreach (var data in forretningsgangStatus)
            {
                if (data.ObjektType == ObjektTyper.OtKomponent && data.ForrStatDataList.ClassName.ToLower().Equals("tguidefase"))
                {
                    var propDone = forretningsgangStatus.GetProperty(data.Id, "Done");
                    if (propDone != null)
                        propDone.PropValue = false;
                    var doneUserInit = forretningsgangStatus.GetProperty(data.Id, "DoneUserInit");
                    if (doneUserInit != null)
                        data.ForrStatDataList.Remove(doneUserInit);
                    var doneDateTime = forretningsgangStatus.GetProperty(data.Id, "DoneDateTime");
                    if (doneDateTime != null)
                        data.ForrStatDataList.Remove(doneDateTime);
                }
            }
        }

        /// <summary>
        /// Tries ChangeValue with the explicit type first. When it returns false, a new DataItem
        /// with that name, the type cast to byte and the text value is added under the folder id.
        /// </summary>
        private void ChangeForrstatValue(ForretningsgangStatus forretningsgangStatus, string mappeid, string field, string valuestr, Brconsts valuetype)
        {
            if(!forretningsgangStatus.ChangeValue(mappeid,field,valuestr, valuetype))
            {
                var newItem = new DataItem
                                  {
                                      PropName = field,
                                      PropType = (byte)valuetype,
                                      PropValue = valuestr
                                  };
                forretningsgangStatus.AddValue(mappeid, newItem);
            }
        }

        /// <summary>
        /// Differs from ChangeForrstatValue only in calling the ChangeValue overload without a
        /// type, so valuetype matters only when a new item is added.
        /// </summary>
        private void ChangeForrstatValueDateTime(ForretningsgangStatus forretningsgangStatus, string mappeid, string field, string valuestr, Brconsts valuetype)
        {
            if(!forretningsgangStatus.ChangeValue(mappeid,field,valuestr))
            {
                var newItem = new DataItem
                                  {
                                      PropName = field,
                                      PropType = (byte)valuetype,
                                      PropValue = valuestr
                                  };
                forretningsgangStatus.AddValue(mappeid, newItem);
            }
        }

        /// <summary>
        /// Each entry gets two independent checks, and an entry matching both is handled by both.
        /// The LejerL entry has its _resetList properties set to default, and every OtStrenge entry
        /// has all values except _ignoreList names set to the string 0.
        /// </summary>
        private void ResetFields(ForretningsgangStatus forretningsgangStatus)
        {
            foreach (var brData in forretningsgangStatus)
            {
                if(brData.Id == "LejerL")
                {
                    foreach (var datalist in brData.ForrStatDataList)
                    {
                        if (_resetList.Contains(datalist.PropName))
                        {
                            datalist.SetToDefault();
                        }
                    }
                }
                if (brData.ObjektType == ObjektTyper.OtStrenge)
                {
                    foreach (var datalist in brData.ForrStatDataList)
                    {
                        if (!_ignoreList.Contains(datalist.PropName))
                        {
                            datalist.PropValue = "0";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The definition value is read twice, once for the change attempt and once for a new item,
        /// and the change attempt always receives toType unchanged. A new item typed
        /// BrTypeBooleanFalse with value J is stored with type 9 instead, and BrTypeBooleanTrue
        /// with N gets type 8. For example, DigitalSignaturBenyttes with definition value J is
        /// added with type 9.
        /// </summary>
        private static void ChangeOrAddValue(ForretningsgangStatus forretningsgangStatus, BrData brData, string mappeid, string toName, string fromName, string fromDefault, Brconsts toType)
        {
            if (!forretningsgangStatus.ChangeValue(mappeid, toName, brData.GetValue(fromName, fromDefault), toType))
            {
                var newItem = new DataItem
                {
                    PropName = toName,
                    PropType = (byte)toType,
                    PropValue = brData.GetValue(fromName, fromDefault)
                };
                if (toType == Brconsts.BrTypeBooleanFalse && newItem.PropValue.ToString() == "J")
                    newItem.PropType = 9;
                if (toType == Brconsts.BrTypeBooleanTrue && newItem.PropValue.ToString() == "N")
                    newItem.PropType = 8;
                forretningsgangStatus.AddValue(mappeid, newItem);
            }
        }

        /// <summary>
        /// Reads billing settings from the definition with text defaults and resolves the running
        /// days and one-off due date. It then writes them to the Lejer row whose id is the status
        /// RecordId. Non-numeric OpkrStdStartMd or IndflytLobedage text makes Convert.ToInt32 throw
        /// FormatException, which StartGuide reports as an error.
        /// </summary>
        private void UpdateLejer(BrData brData, ForretningsgangStatus forretningsgangStatus, DateTime? indflytDato)
        {
            var antalTerminer = brData.GetValue("IndflytAntalTerminer", "12");
            var startMd = brData.GetValue("OpkrStdStartMd", "1");
            // The stored start month is this code's KodeTabelGruppe, not the raw number read from
            // the definition.
            var startMdKode = GetKodeFromId(Convert.ToInt32(startMd));
            var opkrMetode = brData.GetValue("IndflytOpkrMetode", "0");
            var indflytLobedage = brData.GetValue("IndflytLobedage", "0");
            var fraflytperiode = brData.GetValue("FraflytIstandPeriodePeriodeKode", "0");
            var rykForfaldTilLejerLobedage = brData.GetValue("RykForfaldTilLejerLobedage", "false");
            var lobedageForEngangsPoster = brData.GetValue("LobedageForEngangsPoster", "0");
            var tidligsteForfaldEngangsPoster = brData.GetValue("TidligsteForfaldEngangsPoster", "0");

            // Both lookups use RecordId as the lejerid, so they start from the Lejer row that is
            // updated below.
            var fraflytterLobeDage = GetFraflytterLobeDage(forretningsgangStatus.RecordId);
            var ejendomLobeDage = GetEjendomLobeDage(forretningsgangStatus.RecordId);

            var loebeDage = GetLoebeDage(brData, fraflytterLobeDage, ejendomLobeDage, Convert.ToInt32(indflytLobedage));
            // With no indflytDato the calculation starts from today. The flag counts as set when
            // its text is true in any letter case.
            var engangsForfald = BeregnEngangsForfald(
                indflytDato ?? DateTime.Today,
                rykForfaldTilLejerLobedage.Equals("true", StringComparison.InvariantCultureIgnoreCase),
                lobedageForEngangsPoster,
                tidligsteForfaldEngangsPoster,
                loebeDage);

            var db = new BririZaDatabase();
            using (var connection = db.DbConnection)
            {
                using (var command = new SqlCommand(string.Format(LjerUpdateSql, forretningsgangStatus.RecordId, SqlHelper.ConvertToSqlString(engangsForfald)), connection))
                {
                    // Null values become DBNull; otherwise the values read from the definition are
                    // passed as they are.
                    command.Parameters.AddWithValue("@antalTerminer", (object)antalTerminer ?? DBNull.Value);
                    command.Parameters.AddWithValue("@startMd", (object)startMdKode.KodeTabelGruppe ?? DBNull.Value);
                    command.Parameters.AddWithValue("@opkrMetode", (object)opkrMetode ?? DBNull.Value);
                    command.Parameters.AddWithValue("@lobedage", (object)indflytLobedage ?? DBNull.Value);
                    command.Parameters.AddWithValue("@fraflytperiode", (object)fraflytperiode ?? DBNull.Value);
                    connection.Open();
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Finds Lobedage on earlier Lejer rows with the same SelskabNr, EjendomNr and LejemaalNr,
        /// highest LejerNr first, so GetValueFromSql takes the nearest one. For example, rows
        /// numbered 1, 2 and 3 with lejerId on row 3 yield row 2's value. Nothing is returned when
        /// the given row's LejerStatus equals the LEJERSTATUS code in group 7.
        /// </summary>
        private int? GetFraflytterLobeDage(int lejerId)
        {
            var sb = new StringBuilder();
            sb.AppendLine("select P.Lobedage from Lejer P (NOLOCK)");
            sb.AppendLine("  join Lejer L (NOLOCK) on (P.SelskabNr = L.SelskabNr and P.EjendomNr = L.EjendomNr and P.LejemaalNr = L.LejemaalNr ");
            sb.AppendLine(string.Format("  and P.LejerNr < L.LejerNr and L.LejerID = {0})", lejerId));
            sb.AppendLine(" where L.LejerStatus <> (select top 1 kodeid from kode k (NOLOCK) where kodetabel = 'LEJERSTATUS' and kodetabelgruppe = 7)");
            sb.AppendLine(" order by P.LejerNr Desc");
            return GetValueFromSql(sb.ToString());
        }

        /// <summary>
        /// Returns the Lobedage of the Ejendom row that shares SelskabNr and EjendomNr with the
        /// given Lejer row.
        /// </summary>
        private int? GetEjendomLobeDage(int lejerId)
        {
            var sb = new StringBuilder();
            sb.AppendLine("select  E.Lobedage from   Ejendom E (NOLOCK)");
            sb.AppendLine(string.Format("  join Lejer L (NOLOCK) on (E.SelskabNr = L.SelskabNr and E.EjendomNr = L.EjendomNr and L.LejerID = {0})", lejerId));
            return GetValueFromSql(sb.ToString());
        }

        /// <summary>
        /// Reads the first column of the first row. No row or a null gives null, which callers'
        /// null checks see.
        /// </summary>
        private int? GetValueFromSql(string sql)
        {
            int? lobedage = null;
            var bririZaDatabase = new BririZaDatabase();
            using (var connection = bririZaDatabase.DbConnection)
            {
                using (var command = new SqlCommand(sql, connection))
                {
                    connection.Open();
                    try
                    {
                        var sqlDataReader = command.ExecuteReader();
                        // GetInt32 needs an integer column; any other column type throws
                        // InvalidCastException.
                        if (sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
                            lobedage = sqlDataReader.GetInt32(0);
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }
            return lobedage;
        }

        /// <summary>
        /// Builds a new Koders on the default connection for every lookup and returns whatever
        /// GetKoderByKodeId gives. GetLoebeDage and the first rule of BeregnEngangsForfald allow
        /// for a null result.
        /// </summary>
        private Kode.Kode GetKodeFromId(int id)
        {
            var bririZaDatabase = new BririZaDatabase();
            var koder = new Kode.Koder(bririZaDatabase.Connectionstring);
            return koder.GetKoderByKodeId(id);
        }

        /// <summary>
        /// Chooses the running days by the value read into pvFraflytperiode. pvIngen returns 0 at
        /// once, skipping both the fallback and the code lookup. pvFraflytter uses the earlier
        /// Lejer row, pvEjendom the Ejendom row, and pvEjendomPrio tries the Lejer row first and
        /// then the Ejendom row; any other value leaves 0.
        /// </summary>
        private int GetLoebeDage(BrData brData, int? fraflytterLobeDage, int? ejendomLobeDage, int indflytLobedage)
        {
            var loebeDage = 0;
            var pvFraflytperiode = brData.GetValue("IndflytAntalTerminer", "12");
            if (pvFraflytperiode == "pvIngen")
                return loebeDage;
            // A source that found nothing is null; a 0 here also falls through to the
            // definition's own value below.
            if (pvFraflytperiode == "pvFraflytter" && fraflytterLobeDage != null )
                loebeDage = Convert.ToInt32(fraflytterLobeDage);
            else if (pvFraflytperiode == "pvEjendom" && ejendomLobeDage != null)
                loebeDage = Convert.ToInt32(ejendomLobeDage);
            else if(pvFraflytperiode == "pvEjendomPrio")
            {
                if (fraflytterLobeDage != null)
                    loebeDage = Convert.ToInt32(fraflytterLobeDage);
                else if (ejendomLobeDage != null)
                    loebeDage = Convert.ToInt32(ejendomLobeDage);
            }
            
            // Example: pvEjendomPrio with no earlier row and an Ejendom value of 5 gives 5. When
            // both sources are null, the definition's IndflytLobedage is used.
            if (loebeDage == 0)
                loebeDage = indflytLobedage;

            // Returns the matching code's KodeId, or the number itself when no code is found.
            var loebeKode = GetKodeFromId(loebeDage);
            return loebeKode == null ? loebeDage : loebeKode.KodeId;
        }

        /// <summary>
        /// Applies the first rule that fits. A set rykForfaldTilLejerLobedage with positive running
        /// days shifts the date by that code; otherwise a positive lobedageForEngangsPoster does;
        /// otherwise a positive tidligsteForfaldEngangsPoster gives the later of the date and its
        /// shift; otherwise the date is returned as is. The 0 defaults from UpdateLejer skip the
        /// second and third rules, and non-numeric text throws.
        /// </summary>
        private DateTime BeregnEngangsForfald(DateTime dato, bool rykForfaldTilLejerLobedage, string lobedageForEngangsPoster, string tidligsteForfaldEngangsPoster, int indflytLobedage)
        {
            if (rykForfaldTilLejerLobedage && indflytLobedage > 0)
            {
                var kodeLobeDage = GetKodeFromId(indflytLobedage);
                var dateFunctions = new DateFunctions();
                // The code's TagTekst holds the relative offset that DateFunctions applies to the
                // date.
                // A running-days value that is no known code leaves the date as it is.
                return dateFunctions.RelativeDate(dato, kodeLobeDage?.TagTekst);
            }
            if(!string.IsNullOrEmpty(lobedageForEngangsPoster))
            {
                var lobedage = Convert.ToInt32(lobedageForEngangsPoster);
                if (lobedage > 0)
                {
                    var kodeLobeDage = GetKodeFromId(lobedage);
                    var dateFunctions = new DateFunctions();
                    return dateFunctions.RelativeDate(dato, kodeLobeDage.TagTekst);
                }
            }
            if(!string.IsNullOrEmpty(tidligsteForfaldEngangsPoster))
            {
                var lobedage = Convert.ToInt32(tidligsteForfaldEngangsPoster);
                if (lobedage > 0)
                {
                    var kodeLobeDage = GetKodeFromId(lobedage);
                    var dateFunctions = new DateFunctions();
                    // The date is never moved earlier. A shift that lands 5 days before dato
                    // returns dato, and one that lands 5 days after returns the shifted date.
                    var dateCalc = dateFunctions.RelativeDate(dato, kodeLobeDage.TagTekst);
                    if (dato > dateCalc)
                        return dato;
                    return dateCalc;
                }
            }
            // No rule applied, so the due date is the start date unchanged.
            return dato;
        }
    }

}
