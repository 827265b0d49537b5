/*
 * Starts and updates a move-out guide for a tenant record. StartGuide asks ForrStat to make a
 * guide copy for the tenant, then loads it as a ForretningsgangStatus. It resets the copied field
 * values and guide phase flags, writes the move-out values to the Lejer row and copies letter
 * numbers from the record's definition; Save runs only after all of these edits. UpdateGuide loads
 * an existing status and rewrites the Lejer row without the reset steps. UpdateLetter sets one
 * letter's sent date directly in Lejer. The connection settings given to the constructor are used
 * only by StartGuide and UpdateGuide; the other helpers open a parameterless BririZaDatabase.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using KonvToolbox;
using KonvBririZaToolbox.BrReader;
using KonvBririZaToolbox.Db;
using UsdDato;
using KonvBririZaToolbox.Generel;
using KonvBririZaToolbox.Kode;

namespace KonvBririZaToolbox.ForretningsgangStatus
{
    public class FraflytningsGuideClass
    {
        /// <summary>
        /// Connection settings kept from the constructor; StartGuide and UpdateGuide build a
        /// BririZaDatabase from them on every call.
        /// </summary>
        private readonly string _server;
        private readonly string _database;
        private readonly string _username;
        private readonly string _password;
        private readonly bool _integrated;

        /// <summary>
        /// Format placeholders: {0} is the tenant id, {1} is an SQL date literal or the word null,
        /// and {2} is the letter number placed inside the column name.
        /// </summary>
        private const string LejerUpdateDateSql = "Update Lejer Set FraflytBrev{2}AfsendtDato = {1} where lejerid = {0} ";
        private const string LjerUpdateSql = "Update Lejer Set FraflytOpsagtDato= @FraflytOpsagtDato, FraflytFrigorDato = @FraflytFrigorDato, FraflytFrigorDatoNy = @FraflytFrigorDato, FraflytFrigorAarsag = @FraflytFrigorAarsag, FraflytOpsigAarsag = @FraflytOpsigAarsag, FraflytOpsigVarsel = @FraflytOpsigVarsel, FraflytIstandPeriode = @FraflytIstandPeriode, LejerStatus = (select top 1 kodeid from kode (NOLOCK) where kodetabel = 'Lejerstatus' and kodetabelgruppe = 4) where lejerid = @lejerid ";


        /// <summary>
        /// Property names that ResetFields leaves untouched when it zeroes the values of
        /// string-type objects.
        /// </summary>
        private readonly List<string> _ignoreList = new List<string> { "StatusSLVersion" };
        /// <summary>
        /// Properties of the "LejerL" object that ResetFields returns to their default value when a
        /// new guide is started.
        /// </summary>
        private readonly List<string> _resetList = new List<string>() { "LejerAdresseID", "Jur2AdresseID", "SamleverAdresseID", "IfErindringIdKontraktRetur", "IfErindringIdLejerBetaling" };

        public FraflytningsGuideClass(string server, string database, string username, string password, bool isIntegrated)
        {
            _server = server;
            _database = database;
            _username = username;
            _password = password;
            _integrated = isIntegrated;
        }

        /// <summary>
        /// Result messages are collected in the returned InfoMessages rather than thrown; any
        /// exception in the steps below becomes a "Create Error" entry with the flattened exception
        /// text.
        /// </summary>
        public InfoMessages StartGuide(Fraflytningsdata data)
        {
            InfoMessages infoMessages = new InfoMessages();
            if (Validate(infomessages: infoMessages, data: data))
            {
                try
                {
                    var db = new BririZaDatabase(server: _server, database: _database, username: _username,
                                                   password: _password, isIntegrated: _integrated);
                    // ForrStat receives the server, database and credentials copied from the
                    // BririZaDatabase built just above, so it uses the constructor's settings.
                    var forrStat = new ForrStat(server: db.Server, database: db.Database,
                                                user: db.UserName, psw: db.Password);

                    // The move-out date is required here because the guide copy's date is derived
                    // from it below.
                    if (data.FraflytningDato == null)
                    {
                        infoMessages.AddError(title: "Create Error fraflytningsdato skal udfyldes", message: "Lejer oprettelse",
                            messageint: -1);
                    }
                    else
                    {
                        // The copy's date is one day after the move-out date. The returned id is
                        // used to load the new record and is put in the success message.
                        var forretningsGangStatusId = forrStat.CreateFraflytGuideCopy(lejerId: data.LejerId,
                           indflytDato: data.FraflytningDato.Value.AddDays(1),
                           bruger: data.BrugerInit, forrstatcopyfromid: null);

                        var forrstat = new ForretningsgangStatus(server: db.Server, database: db.Database, user: db.UserName, psw: db.Password);
                        forrstat.LoadById(forretningsGangStatusId);
                        // Both resets must run on the loaded copy before UpdateData, which then
                        // writes the new values over the cleared state.
                        ResetFields(forrstat: forrstat);
                        ResetGuideStatus(forretningsgangStatus: forrstat);

                        UpdateData(db: db, forretningsgangStatus: forrstat, data: data, reset: true);
                        UpdateForrStatFromforrDef(db: db, forretningsgangStatus: forrstat, fraflytDato: data.FraflytningDato);

                        // All changes to forrstat are in memory until Save. If an earlier step
                        // throws, Save is not reached and an error message is returned.
                        forrstat.Save();
                        infoMessages.AddSucces("Start fraflytningsguide", "", forretningsGangStatusId);
                    }
                }
                catch (Exception ex)
                {
                    infoMessages.AddError(title: "Create Error", message: WinApiHelper.FlattenException(ex),
                        messageint: -1);
                }
            }

            return infoMessages;
        }

        /// <summary>
        /// Reapplies the move-out data to an existing guide record. Ids of zero or below are
        /// rejected before any database work.
        /// </summary>
        public InfoMessages UpdateGuide(int forrStatId, Fraflytningsdata data)
        {
            InfoMessages infoMessages = new InfoMessages();
            if (forrStatId <= 0)
            {
                infoMessages.AddError("Input validation error", "forrStatId cannot be empty", -1);
            }
            else
            {
                try
                {
                    var db = new BririZaDatabase(server: _server, database: _database, username: _username,
                                                   password: _password, isIntegrated: _integrated);
                    var forrstat = new ForretningsgangStatus(server: db.Server, database: db.Database, user: db.UserName, psw: db.Password);
                    forrstat.LoadById(forrStatId);
                    // The tenant row and definition are read from the same database as the record.
                    UpdateData(db: db, forretningsgangStatus: forrstat, data: data, reset: false);
                    forrstat.Save();
                    infoMessages.AddSucces("Update fraflytningsguide", "", forrStatId);
                    // Returns here on success; the return after the catch block is reached only on
                    // the validation or exception paths.
                    return infoMessages;
                }
                catch (Exception ex)
                {
                    infoMessages.AddError(title: "Create Error", message: WinApiHelper.FlattenException(ex),
                        messageint: -1);
                }
            }

            return infoMessages;
        }

        private bool Validate(InfoMessages infomessages, Fraflytningsdata data)
        {
            var lejerid = data.LejerId;
            return true;
        }


        /// <summary>
        /// Update the fraflytdate in a letter
        /// </summary>
        /// <param name="lejerid">Forretningsgang record id</param>
        /// <param name="letterno">1 to 8</param>
        /// <param name="date">Date, no not printed, yes printed (Must press output once before date can be applied)</param>
        /// <returns>true / false</returns>
        public bool UpdateLetter(int lejerid, int letterno, DateTime? date)
        {
            try
            {
                // The letter number is placed directly into the column name, so only 1 to 8 are
                // accepted; any other value returns false without touching the database.
                if (letterno < 1 || letterno > 8)
                    return false;

                // The value is put into the SQL text as a literal rather than as a parameter, so
                // null must become the bare word null.
                var newDate =  (date == null ? "null" : SqlHelper.ConvertToSqlString(date));

                // This uses the parameterless BririZaDatabase, so it does not depend on the
                // connection settings given to the constructor.
                var db = new BririZaDatabase();
                using (var cn = db.DbConnection)
                {
                    using (var cmd = new SqlCommand(string.Format(LejerUpdateDateSql, lejerid, newDate, letterno), cn))
                    {
                        cn.Open();
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        finally
                        {
                            // Closing in finally releases the connection even when the update
                            // throws; the exception still reaches the outer catch and gives false.
                            cn.Close();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }



        /// <summary>
        /// Writes the move-out values to the Lejer row and, when reset is true, clears the stored
        /// legal-contact fields in the "LejerL" object. The definition is the first row returned
        /// for the record's ForrDefId; an empty result throws, which the public callers report as
        /// an error.
        /// </summary>
        private void UpdateData(BririZaDatabase db, ForretningsgangStatus forretningsgangStatus, Fraflytningsdata data, bool reset)
        {
            var brReader = new BrReader.BrReader(server: db.Server, database: db.Database, user: db.UserName, psw: db.Password);
            var forrDef = brReader.LoadById(forretningsgangStatus.ForrDefId)[0];
            UpdateLejer(db: db, brData: forrDef, forretningsgangStatus: forretningsgangStatus, data: data);

            // The reset steps are used by StartGuide only, so a new guide does not keep the
            // address id, e-mail and names of the previous copy, and its "GemData" entry is
            // removed.
            if (reset)
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "FraflytJur1AdresseID", "0", Brconsts.BrTypeInteger);

            if (reset)
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "FraflytJur1EMail", "", Brconsts.BrTypeString8);

            if (reset)
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "FraflytJur1Navn1", "", Brconsts.BrTypeString8);

            if (reset)
                ChangeForrstatValue(forretningsgangStatus, "LejerL", "FraflytJur1Navn2", "", Brconsts.BrTypeString8);

            if (reset)
                RemoveForrstatValue(forretningsgangStatus, "LejerL", "GemData");
        }

        /// <summary>
        /// Same as the overload above, but reads the definition and writes Lejer through a
        /// parameterless BririZaDatabase.
        /// </summary>
        private void UpdateData(ForretningsgangStatus forretningsgangStatus, Fraflytningsdata data, bool reset)
        {
            var db = new BririZaDatabase();
            UpdateData(db: db, forretningsgangStatus: forretningsgangStatus, data: data, reset: reset);
        }

        /// <summary>
        /// Same as the overload below, but loads the definition through a parameterless
        /// BririZaDatabase.
        /// </summary>
        private void UpdateForrStatFromforrDef(ForretningsgangStatus forretningsgangStatus, DateTime? fraflytDato)
        {
            var db = new BririZaDatabase();
            UpdateForrStatFromforrDef(db: db, forretningsgangStatus: forretningsgangStatus, fraflytDato: fraflytDato);
        }

        /// <summary>
        /// Copies each letter number from the definition into the status's "LejerL" object; a field
        /// missing from the definition gives "0". It then sets the address-updated and posted flags
        /// to false, so a started guide begins with both steps open.
        /// </summary>
        private void UpdateForrStatFromforrDef(BririZaDatabase db, ForretningsgangStatus forretningsgangStatus, DateTime? fraflytDato)
        {
            var brReader = new BrReader.BrReader(server: db.Server, database: db.Database, user: db.UserName, psw: db.Password);
            var forrDef = brReader.LoadById(forretningsgangStatus.ForrDefId)[0];
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev1Nr", fromName: "Brev1BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev2Nr", fromName: "Brev2BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev3Nr", fromName: "Brev3BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev4Nr", fromName: "Brev4BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev5Nr", fromName: "Brev5BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev6Nr", fromName: "Brev6BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev7Nr", fromName: "Brev7BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev8Nr", fromName: "Brev8BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "BrevOpsigelseNr", fromName: "FraflytOpgBrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "BrevSynNr", fromName: "BrevSynBrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "BrevIstandNr", fromName: "BrevIstandBrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);
            ChangeOrAddValue(forretningsgangStatus: forretningsgangStatus, brData: forrDef, mappeid: "LejerL", toName: "Brev8Nr", fromName: "Brev8BrevNr", fromDefault: "0", toType: Brconsts.BrTypeInteger);

            ChangeForrstatValue(forretningsgangStatus, "LejerL", "FraflytAdresseOpdateret", "False", Brconsts.BrTypeBooleanFalse);
            ChangeForrstatValue(forretningsgangStatus, "LejerL", "FraflytBogfort", "False", Brconsts.BrTypeBooleanFalse);
        }

        /// <summary>
        /// Clears completion state on every component whose class name is "tguidefase" in any
        /// letter case: Done is set to false, and the user and time stamps are removed, not
        /// blanked.
        /// </summary>
        private void ResetGuideStatus(ForretningsgangStatus forretningsgangStatus)
        {
            foreach (var forrstatObject in forretningsgangStatus)
            {
                if (forrstatObject.ObjektType == ObjektTyper.OtKomponent && forrstatObject.ForrStatDataList.ClassName.ToLower().Equals("tguidefase"))
                {
                    var doneObj = forretningsgangStatus.GetProperty(forrstatObject.Id, "Done");
                    if (doneObj != null)
                    {
                        doneObj.PropValue = false;
                    }

                    var userObj = forretningsgangStatus.GetProperty(forrstatObject.Id, "DoneUserInit");
                    if (userObj != null)
                    {
                        forrstatObject.ForrStatDataList.Remove(userObj);
                    }

                    var datetimeObj = forretningsgangStatus.GetProperty(forrstatObject.Id, "DoneDateTime");
                    if (datetimeObj != null)
                    {
                        forrstatObject.ForrStatDataList.Remove(datetimeObj);
                    }
                }
            }
        }

        private void RemoveForrstatValue(ForretningsgangStatus forretningsgangStatus, string mappeid, string field)
        {
            forretningsgangStatus.RemoveValue(mappeId: mappeid, property: field);
        }

        /// <summary>
        /// Sets a value in the given object, or adds it as a new DataItem of the given type when
        /// ChangeValue returns false.
        /// </summary>
        private void ChangeForrstatValue(ForretningsgangStatus forretningsgangStatus, string mappeid, string field, string valuestr, Brconsts valuetype)
        {
            if (!forretningsgangStatus.ChangeValue(mappeId: mappeid, property: field, value: valuestr, toType: valuetype))
            {
                var item = new DataItem { PropName = field, PropType = (byte)valuetype, PropValue = valuestr };
                forretningsgangStatus.AddValue(mappeId: mappeid, property: item);
            }

        }
        /// <summary>
        /// Like ChangeForrstatValue, but ChangeValue is called without a target type; the type is
        /// used only when a new item has to be added.
        /// </summary>
        private void ChangeForrstatValueDateTime(ForretningsgangStatus forretningsgangStatus, string mappeid, string field, string valuestr, Brconsts valuetype)
        {
            if (!forretningsgangStatus.ChangeValue(mappeId: mappeid, property: field, value: valuestr))
            {
                var item = new DataItem { PropName = field, PropType = (byte)valuetype, PropValue = valuestr };
                forretningsgangStatus.AddValue(mappeId: mappeid, property: item);
            }

        }

        /// <summary>
        /// An object with id "LejerL" gets only the properties named in _resetList set to default.
        /// Every string-type object gets all its values set to "0" except those in _ignoreList. An
        /// object that matches both tests gets both treatments, the default first and then "0".
        /// </summary>
        private void ResetFields(ForretningsgangStatus forrstat)
        {
            foreach (var forrstatObject in forrstat)
            {
                if (forrstatObject.Id == "LejerL")
                {
                    foreach (var item in forrstatObject.ForrStatDataList)
                    {
                        if (_resetList.Contains(item.PropName))
                        {
                            item.SetToDefault();
                        }
                    }
                }

                if (forrstatObject.ObjektType == ObjektTyper.OtStrenge)
                {
                    foreach (var item in forrstatObject.ForrStatDataList)
                    {
                        if (!_ignoreList.Contains(item.PropName))
                        {
                            item.PropValue = "0";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads fromName from the definition (fromDefault when absent) and writes it to toName,
        /// adding a new item when ChangeValue returns false.
        /// </summary>
        private static void ChangeOrAddValue(ForretningsgangStatus forretningsgangStatus, BrData brData, string mappeid, string toName, string fromName, string fromDefault, Brconsts toType)
        {
            if (!forretningsgangStatus.ChangeValue(mappeId: mappeid, property: toName, value: brData.GetValue(fromName, fromDefault), toType: toType))
            {
                var item = new DataItem { PropName = toName, PropType = (byte)toType, PropValue = brData.GetValue(fromName, fromDefault) };
                // For a newly added boolean item, the stored type code is replaced by a literal
                // code when the definition text is "J" with a false type, or "N" with a true type.
                if (toType == Brconsts.BrTypeBooleanFalse && item.PropValue.ToString() == "J")
                {
                    item.PropType = 9;
                }
                if (toType == Brconsts.BrTypeBooleanTrue && item.PropValue.ToString() == "N")
                {
                    item.PropType = 8;
                }

                forretningsgangStatus.AddValue(mappeId: mappeid, property: item);
            }
        }

        /// <summary>
        /// Returns the move-out date, or today's date when none is given.
        /// </summary>
        private DateTime BeregnFrigorDato(DateTime? fraflytDato)
        {
            if (fraflytDato == null)
                return DateTime.Today;
            return fraflytDato.Value;
        }

        private void UpdateLejer(BririZaDatabase db, BrData brData, ForretningsgangStatus forretningsgangStatus, Fraflytningsdata data)
        {

            var strBuilder = new StringBuilder("");

            if (data.OpsigelsesDato!=null)
                strBuilder.Append("FraflytOpsagtDato = @FraflytOpsagtDato");

            if (data.FraflytningDato != null)
            {
                // A comma is added only when an earlier clause was written, so the list never
                // starts with a comma.
                if (strBuilder.Length > 0)
                    strBuilder.Append(",");
                // Both date columns take the same parameter, so one parameter value sets both.
                strBuilder.Append("FraflytFrigorDato = @FraflytFrigorDato, FraflytFrigorDatoNy = @FraflytFrigorDato");
            }
            if (data.FraflytningsAarsag != null)
            {
                if (strBuilder.Length > 0)
                    strBuilder.Append(",");
                strBuilder.Append("FraflytFrigorAarsag = @FraflytFrigorAarsag");
            }
            if (data.IstandPeriode != null)
            {
                if (strBuilder.Length > 0)
                    strBuilder.Append(",");
                strBuilder.Append("FraflytIstandPeriode = @FraflytIstandPeriode");
            }
            if (data.OpsigelsesAarsag != null)
            {
                if (strBuilder.Length > 0)
                    strBuilder.Append(",");
                strBuilder.Append("FraflytOpsigAarsag = @FraflytOpsigAarsag");
            }
            if (data.OpsigelsesVarsel != null)
            {
                if (strBuilder.Length > 0)
                    strBuilder.Append(",");
                strBuilder.Append("FraflytOpsigVarsel = @FraflytOpsigVarsel");
            }

            // LejerStatus is always set, to the first code in table 'Lejerstatus' with group 4.
            // Its trailing space keeps it apart from the "where" appended below.
            if (strBuilder.Length > 0)
                strBuilder.Append(",");

            strBuilder.Append(
                "LejerStatus = (select top 1 kodeid from kode (NOLOCK) where kodetabel = 'Lejerstatus' and kodetabelgruppe = 4) ");

            if (strBuilder.Length > 0)
            {
                using (var cn = db.DbConnection)
                {
                    using (var cmd = new SqlCommand("Update Lejer Set " + strBuilder + "where lejerid = @lejerid ", cn))
                    {
                        // Each parameter is added under the same null test as its SET clause, so
                        // every placeholder in the command has a value and none is left over.
                        cmd.Parameters.Add("@lejerid", System.Data.SqlDbType.Int).Value = forretningsgangStatus.RecordId;
                        if (data.FraflytningDato != null)
                            cmd.Parameters.Add("@FraflytFrigorDato", System.Data.SqlDbType.DateTime).Value = data.FraflytningDato;
                        if (data.OpsigelsesDato != null)
                            cmd.Parameters.Add("@FraflytOpsagtDato", System.Data.SqlDbType.DateTime).Value = data.OpsigelsesDato;
                        if (data.FraflytningsAarsag != null)
                            cmd.Parameters.Add("@FraflytFrigorAarsag", System.Data.SqlDbType.Int).Value = data.FraflytningsAarsag;
                        if (data.IstandPeriode != null)
                            cmd.Parameters.Add("@FraflytIstandPeriode", System.Data.SqlDbType.Int).Value = data.IstandPeriode;
                        if (data.OpsigelsesAarsag != null)
                            cmd.Parameters.Add("@FraflytOpsigAarsag", System.Data.SqlDbType.Int).Value = data.OpsigelsesAarsag;
                        if (data.OpsigelsesVarsel != null)
                            cmd.Parameters.Add("@FraflytOpsigVarsel", System.Data.SqlDbType.Int).Value = data.OpsigelsesVarsel;

                        // The connection is opened only after the command and its parameters are
                        // complete, and it is closed in finally even if the update throws.
                        cn.Open();
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        finally
                        {
                            cn.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload above, using a parameterless BririZaDatabase.
        /// </summary>
        private void UpdateLejer(BrData brData, ForretningsgangStatus forretningsgangStatus, Fraflytningsdata data)
        {
            var db = new BririZaDatabase();
            UpdateLejer(db: db, brData: brData, forretningsgangStatus: forretningsgangStatus, data: data);
        }

        /// <summary>
        /// Finds the Lobedage of earlier tenants (lower LejerNr) on the same lease as the given
        /// tenant, matched on SelskabNr, EjendomNr and LejemaalNr. The descending order makes the
        /// first row the nearest previous tenant. No row is returned when the given tenant has the
        /// group 7 'LEJERSTATUS' code.
        /// </summary>
        private int? GetFraflytterLobeDage(int lejerId)
        {
            var sb = new StringBuilder();
            sb.AppendLine("select P.Lobedage from Lejer P (NOLOCK)");
            sb.AppendLine("  join Lejer L (NOLOCK) on (P.SelskabNr = L.SelskabNr and P.EjendomNr = L.EjendomNr and P.LejemaalNr = L.LejemaalNr ");
            sb.AppendLine(string.Format("  and P.LejerNr < L.LejerNr and L.LejerID = {0})", lejerId));
            sb.AppendLine(" where L.LejerStatus <> (select top 1 kodeid from kode k (NOLOCK) where kodetabel = 'LEJERSTATUS' and kodetabelgruppe = 7)");
            sb.AppendLine(" order by P.LejerNr Desc");
            // GetValueFromSql gives 0 for no row or a NULL value, so this result is never null.
            return GetValueFromSql(sb.ToString());
        }

        /// <summary>
        /// Reads the Lobedage of the property that the given tenant belongs to, matched on
        /// SelskabNr and EjendomNr.
        /// </summary>
        private int? GetEjendomLobeDage(int lejerId)
        {
            var sb = new StringBuilder();
            sb.AppendLine("select  E.Lobedage from   Ejendom E (NOLOCK)");
            sb.AppendLine(string.Format("  join Lejer L (NOLOCK) on (E.SelskabNr = L.SelskabNr and E.EjendomNr = L.EjendomNr and L.LejerID = {0})", lejerId));
            return GetValueFromSql(sb.ToString());

        }

        /// <summary>
        /// Returns the first column of the first row as an Int32, or 0 when there are no rows or
        /// the value is NULL. Only the first row is read; the rest are ignored.
        /// </summary>
        private int GetValueFromSql(string sql)
        {

            var returnId = 0;
            var db = new BririZaDatabase();

            using (var cn = db.DbConnection)
            {
                using (var cmd = new SqlCommand(sql, cn))
                {
                    cn.Open();
                    try
                    {
                        var dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            if (!dr.IsDBNull(0))
                            {
                                returnId = dr.GetInt32(0);
                            }
                        }
                    }
                    finally
                    {
                        cn.Close();
                    }
                }
            }
            return returnId;
        }
        private DateTime? GetDateTimeFieldValue(string fieldname)
        {
            var forrStatFieldValue = new DateTime?();

            return forrStatFieldValue;
        }
        /// <summary>
        /// Looks up a code record by id using the parameterless database's connection string.
        /// </summary>
        private Kode.Kode GetKodeFromId(int id)
        {
            var db = new BririZaDatabase();
            var kode = new Koder(db.Connectionstring);

            return kode.GetKoderByKodeId(id);
        }


        /// <summary>
        /// Finds a due date by priority. First, when rykForfaldTilLejerLobedage is set and
        /// indflytLobedage is above 0, the date is moved by that code's TagTekst. Next, a positive
        /// id in lobedageForEngangsPoster moves it the same way. Last, a positive id in
        /// tidligsteForfaldEngangsPoster gives the later of dato and the moved date. Otherwise dato
        /// is returned unchanged.
        /// </summary>
        private DateTime BeregnEngangsForfald(DateTime dato, bool rykForfaldTilLejerLobedage, string lobedageForEngangsPoster, string tidligsteForfaldEngangsPoster, int indflytLobedage)
        {
            if (rykForfaldTilLejerLobedage && indflytLobedage > 0)
            {
                var indflytkode = GetKodeFromId(indflytLobedage);
                var fx = new DateFunctions();
                return fx.RelativeDate(dato, indflytkode.TagTekst);
            }
            if (!string.IsNullOrEmpty(lobedageForEngangsPoster))
            {
                // The text must be numeric, since Convert.ToInt32 throws on any other text. An id
                // of 0 or below falls through to the next rule.
                var id = Convert.ToInt32(lobedageForEngangsPoster);
                if (id > 0)
                {
                    var kode = GetKodeFromId(id);
                    var fx = new DateFunctions();
                    return fx.RelativeDate(dato, kode.TagTekst);
                }
            }
            if (!string.IsNullOrEmpty(tidligsteForfaldEngangsPoster))
            {
                var id = Convert.ToInt32(tidligsteForfaldEngangsPoster);
                if (id > 0)
                {
                    var kode = GetKodeFromId(id);
                    var fx = new DateFunctions();
                    var newdate = fx.RelativeDate(dato, kode.TagTekst);
                    // The code gives the earliest allowed due date: if moving dato lands before
                    // dato, dato itself is kept, so the result is never earlier than dato.
                    if (dato > newdate)
                    {
                        return dato;
                    }
                    else
                    {
                        return newdate;
                    }
                }
            }
            return dato;
        }

    }

    /// <summary>
    /// Input for the guide. UpdateLejer writes a Lejer column only for each nullable value that is
    /// set. StartGuide also requires FraflytningDato and passes LejerId and BrugerInit to the guide
    /// copy.
    /// </summary>
    public class Fraflytningsdata
    {
        public int LejerId { get; set; }

        public int? OpsigelsesAarsag { get; set; }

        public int? OpsigelsesVarsel { get; set; }

        public int? FraflytningsAarsag { get; set; }

        public int? IstandPeriode { get; set; }

        public string BrugerInit { get; set; }

        /// <summary>
        /// Written to both FraflytFrigorDato and FraflytFrigorDatoNy, and used by StartGuide to
        /// date the new guide copy one day later.
        /// </summary>
        public DateTime? FraflytningDato { get; set; }

        public DateTime? OpsigelsesDato { get; set; }
    }
}
