/*
 * Brings a SQL Server database up to the schema this program expects, and does all of it from the
 * constructor. It creates missing tables, then adds, drops and renames columns, then creates or
 * replaces stored procedures, triggers and scalar functions, and finally seeds three code rows.
 * Every procedure, trigger and function script starts with a version comment line, and
 * SettingsExists compares that line with the stored text to decide whether to leave the object,
 * create it, or drop and recreate it. Procedure scripts come from public Hent…Sql methods found by
 * reflection through _spOversigt. Each database call opens its own connection and discards
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;

namespace ForbrugsConnectDbSetup
{
    /// <summary>
    /// Holds only the connection string and the procedure list. All its work happens during
    /// construction, so creating an instance is the migration itself and no other member needs to
    /// be called afterwards.
    /// </summary>
    public class DbSetup
    {
        /// <summary>
        /// One entry for each managed stored procedure. An entry holds the reflection key used to
        /// find its generator, the database object name, and the version prefix that the stored
        /// definition must start with. CreateStoredProcedures walks the entries in list order.
        /// </summary>
        private readonly List<SpInfo> _spOversigt;

        /// <summary>
        /// Normalises the connection string, builds the procedure list and then runs the whole
        /// migration before returning. If a list entry has no matching generator method, the
        /// constructor throws. Database failures do not escape, because every helper that touches
        /// the database catches its own exceptions.
        /// </summary>
        public DbSetup(string connectionString)
        {
            // Contains is an ordinal, case-sensitive test, so only the exact spelling Encrypt=
            // counts as present. When it is absent, the text is appended at the end, which is what
            // Insert at Length does. Example: Server=a;Database=b becomes
            // Server=a;Database=b;Encrypt=false; and any Encrypt setting the caller gave is kept
            // as it was.
            ConnectionString = connectionString.Contains("Encrypt=") ? connectionString : connectionString.Insert(connectionString.Length, ";Encrypt=false;");

            // Each SpVersion must equal the first line written by the matching generator. If the
            // list says --Version007 while the generator writes --Version006, the stored text
            // never starts with the listed prefix, so every run drops and recreates the procedure.
            // SpFuncName is not the procedure name but the middle part of a method name. Example:
            // "Ejendomme" resolves to HentEjendommeSql and "HentStatusForRegnskab" resolves to
            // HentHentStatusForRegnskabSql.
            _spOversigt = new List<SpInfo>
            { 
                new SpInfo{SpFuncName = "Ejendomme", SpName = DbName.EjendommeStoredProcedureName ,SpVersion = "--Version007"}
                ,new SpInfo{SpFuncName = "MineEjendomme", SpName = DbName.MineEjendommeStoredProcedureName ,SpVersion = "--Version006"}
                ,new SpInfo{SpFuncName = "RegnskaberFraEjendom", SpName = DbName.RegnskaberFraEjendomStoredProcedureName ,SpVersion = "--Version015"}
                ,new SpInfo{SpFuncName = "RegnskabBelober", SpName = DbName.RegnskabBeloberStoredProcedureName ,SpVersion = "--Version005"}
                ,new SpInfo{SpFuncName = "RegnskabInfo", SpName = DbName.RegnskabInfoStoredProcedureName ,SpVersion = "--Version006"}
                ,new SpInfo{SpFuncName = "TotalLejerForbrug", SpName = DbName.TotalLejerForbrugStoredProcedureName ,SpVersion = "--Version004"}
                ,new SpInfo{SpFuncName = "OpkraevningTyper", SpName = DbName.OpkraevningTyperStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "OpgoerelsesMetode", SpName = DbName.OpgoerelsesMetodeStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "ForrigeRegnskabAar", SpName = DbName.ForrigeRegnskabAarStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "RegnskabLejere", SpName = DbName.RegnskabLejereStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "RegnskabTyper", SpName = DbName.RegnskabTyperStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "HentLeverandoer", SpName = DbName.HentLeverandoerStoredProcedureName ,SpVersion = "--Version005"}
                ,new SpInfo{SpFuncName = "OpretLeverandoer", SpName = DbName.OpretLeverandoerStoredProcedureName ,SpVersion = "--Version006"}
                ,new SpInfo{SpFuncName = "SletLeverandoer", SpName = DbName.SletLeverandoerStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "RedigerLeverandoer", SpName = DbName.RedigerLeverandoerStoredProcedureName ,SpVersion = "--Version004"}
                ,new SpInfo{SpFuncName = "HentLeverandoerForAcRegnsabEjd", SpName = DbName.HentLeverandoerForAcRegnskabEjdStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "OpretBoligPos", SpName = DbName.OpretBoligPosStoredProcedureName ,SpVersion = "--Version005"}
                ,new SpInfo{SpFuncName = "OpretNote", SpName = DbName.OpretNoteStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "OpretDsForbrugKald", SpName = DbName.OpretDsForbrugKaldStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "HentSenesteSynkronisering", SpName = DbName.HentSenesteSynkroniseringStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "AfslutAcRegnskabEjd", SpName = DbName.AfslutAcRegnskabEjdStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "UpdateNote", SpName = DbName.UpdateNoteStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "HentStatusForRegnskab", SpName = DbName.HentStatusForRegnskabStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "HentStatusForEjendom", SpName = DbName.HentStatusForEjendomStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "HentStatusForAlleEjendomme", SpName = DbName.HentStatusForAlleEjendommeStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "OpretDsForbrugStatus", SpName = DbName.OpretDsForbrugStatusStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "HentStatusForMineEjendomme", SpName = DbName.HentStatusForMineEjendommeStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "HentSenesteStatusForRegnskab", SpName = DbName.HentSenesteStatusForRegnskabStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "HentRegnskabStatus", SpName = DbName.HentRegnskabStatusStoredProcedureName ,SpVersion = "--Version020"}
                ,new SpInfo{SpFuncName = "HentMineRegnskaber", SpName = DbName.HentMineRegnskaberStoredProcedureName ,SpVersion = "--Version020"}
                ,new SpInfo{SpFuncName = "AktiverRegnskab", SpName = DbName.AktiverRegnskabStoredProcedureName ,SpVersion = "--Version001"}
                ,new SpInfo{SpFuncName = "OpretNytAcRegnskabEjd", SpName = DbName.OpretNytAcRegnskabEjdStoredProcedureName ,SpVersion = "--Version004"}
                ,new SpInfo{SpFuncName = "OpretAcRegnskabEjd", SpName = DbName.OpretAcRegnskabEjdStoredProcedureName ,SpVersion = "--Version003"}
                ,new SpInfo{SpFuncName = "SletAcRegnskabEjd", SpName = DbName.SletAcRegnskabEjdStoredProcedureName ,SpVersion = "--Version002"}
                ,new SpInfo{SpFuncName = "HentForbrugsSteder", SpName = DbName.HentForbrugsStederStoredProcedureName ,SpVersion = "--Version003"}
            };
            // Runs only after ConnectionString and _spOversigt are both assigned, because every
            // step of the migration reads one or both of them.
            Load();
        }

        /// <summary>
        /// Read-only once the constructor sets it. Every helper opens a fresh SqlConnection from it
        /// and disposes that connection when done, so no connection is held between steps.
        /// </summary>
        private string ConnectionString { get; }

        /// <summary>
        /// The order matters. Tables must exist before CreateFields alters their columns, and the
        /// procedures, triggers and functions refer to those tables and columns. The REGNSKABTYPE
        /// code rows that several procedures join on are inserted last. A step that fails does not
        /// stop the later steps, because each database call swallows its own errors.
        /// </summary>
        private void Load()
        {
            CreateTables();
            CreateFields();
            CreateStoredProcedures();
            CreateTriggers();
            CreateFunctions();
            OpretKodeId();
        }

        /// <summary>
        /// Asks sys.objects whether an object with the given name and type code exists; the callers
        /// pass 'U', the code for a user table. Any exception, including a failed connection,
        /// leaves the result false. An unreachable database therefore looks the same as one where
        /// every table is missing.
        /// </summary>
        private bool ObjectExists(string objectName, string objectType)
        {
            var bExitstingTabels = false;

            try
            {
                using (var con = new SqlConnection(ConnectionString))
                {
                    con.Open();

                    // SELECT 1 WHERE EXISTS returns exactly one row when a match exists and no
                    // rows otherwise, so a single Read decides the answer without counting or
                    // reading any value.
                    using (var cmd = new SqlCommand("SELECT 1 WHERE EXISTS (SELECT * FROM sys.objects WHERE name = @Name AND type = @Type)", con))
                    {
                        // The name and type code are sent as parameters, not spliced into the
                        // command text, so an object name holding quotes or brackets is compared
                        // literally.
                        cmd.Parameters.AddWithValue("@Name", objectName);
                        cmd.Parameters.AddWithValue("@Type", objectType);
                        using (var dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                bExitstingTabels = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return bExitstingTabels;
        }

        private void OpretKodeId()
        {
            var sql =
    @"
Declare @KodeId Int

if not exists (select * from Kode (NOLOCK) where KodeTabel = 'REGNSKABTYPE' and TagNum = 1) 
BEGIN
  exec dbo.sp_GetNextId 'KODE', 1, @KodeId output
  Insert into Kode (KodeId, KodeTabel, KodeTekst, TagNum) 
  Values (@KodeId, 'REGNSKABTYPE', 'Varme FC', 1)
END

if not exists (select * from Kode (NOLOCK) where KodeTabel = 'REGNSKABTYPE' and TagNum = 3) 
BEGIN
  exec dbo.sp_GetNextId 'KODE', 1, @KodeId output
  Insert into Kode (KodeId, KodeTabel, KodeTekst, TagNum) 
  Values (@KodeId, 'REGNSKABTYPE', 'Vand FC', 3)
END

if not exists (select * from Kode (NOLOCK) where KodeTabel = 'REGNSKABTYPE' and TagNum = 6) 
BEGIN
  exec dbo.sp_GetNextId 'KODE', 1, @KodeId output
  Insert into Kode (KodeId, KodeTabel, KodeTekst, TagNum) 
  Values (@KodeId, 'REGNSKABTYPE', 'El FC', 6)
END
";
            // Runs as one batch, so the single @KodeId variable is shared by the three blocks;
            // each block assigns it through sp_GetNextId right before its own insert.
            ExecuteQuery(sql, "OpretKodeId");
        }

        /// <summary>
        /// Applies the same three-way decision to each of ten triggers: compare the stored text
        /// with the DbName version constant, drop the trigger when they differ, and create it when
        /// it was dropped or never existed. Each generator writes that same constant as its first
        /// line, so changing the constant is enough to force a replacement. Each DROP must run
        /// before its CREATE because the trigger name is reused.
        /// </summary>
        private void CreateTriggers()
        {
            // "TR" is the system type code for a SQL trigger, so a procedure or table with the
            // same name is not mistaken for the trigger.
            var action1 = SettingsExists(DbName.EjendomTriggerName, "TR", DbName.EjendomTriggerVersion);
            // Only Recreate drops. Create means no object of that name and type was found, so
            // there is nothing to drop, and None means the stored version already matches.
            if (action1 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.EjendomTriggerName}", $"Drop trigger {DbName.EjendomTriggerName}");
            // The pattern test covers Recreate and Create together; None skips creation, and so
            // does any lookup that failed inside SettingsExists.
            if (action1 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(EjendomTriggerSql(), nameof(EjendomTriggerSql));
            
            var action2 = SettingsExists(DbName.LejemaalTriggerName, "TR", DbName.LejemaalTriggerVersion);
            if (action2 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.LejemaalTriggerName}", $"Drop trigger {DbName.LejemaalTriggerName}");
            if (action2 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(LejemaalTriggerSql(), nameof(LejemaalTriggerSql));

            // Tenant references are copied from lease references when this trigger fires, so it
            // only produces rows for leases that already have a LEJEMAAL reference, which the
            // Lejemaal trigger creates.
            var action3 = SettingsExists(DbName.LejerTriggerName, "TR", DbName.LejerTriggerVersion);
            if (action3 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.LejerTriggerName}", $"Drop trigger {DbName.LejerTriggerName}");
            if (action3 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(LejerTriggerSql(), nameof(LejerTriggerSql));

            var action4 = SettingsExists(DbName.FordelingstalTriggerName, "TR", DbName.FordelingstalTriggerVersion);
            if (action4 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.FordelingstalTriggerName}", $"Drop trigger {DbName.FordelingstalTriggerName}");
            if (action4 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(FordelingstalTriggerSql(), nameof(FordelingstalTriggerSql));

            var action5 = SettingsExists(DbName.AdrFunkTriggerName, "TR", DbName.AdrFunkTriggerVersion);
            if (action5 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.AdrFunkTriggerName}", $"Drop trigger {DbName.AdrFunkTriggerName}");
            if (action5 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(AdrfunkTriggerSql(), nameof(AdrfunkTriggerSql));

            var action6 = SettingsExists(DbName.AdresseTriggerName, "TR", DbName.AdresseTriggerVersion);
            if (action6 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.AdresseTriggerName}", $"Drop trigger {DbName.AdresseTriggerName}");
            if (action6 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(AdresseTriggerSql(), nameof(AdresseTriggerSql));

            // The trigger on DSForbrugEksternReference fills in the lease and tenant numbers on
            // rows that the Lejemaal and Lejer triggers insert without them. All three triggers
            // together produce complete reference rows.
            var action7 = SettingsExists(DbName.EksternReferenceTriggerName, "TR", DbName.EksternReferenceTriggerVersion);
            if (action7 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.EksternReferenceTriggerName}", $"Drop trigger {DbName.EksternReferenceTriggerName}");
            if (action7 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(EksternReferenceTriggerSql(), nameof(EksternReferenceTriggerSql));

            var action8 = SettingsExists(DbName.ForrStatTriggerName, "TR", DbName.ForrStatTriggerVersion);
            if (action8 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.ForrStatTriggerName}", $"Drop trigger {DbName.ForrStatTriggerName}");
            if (action8 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(ForrStatTriggerSql(), nameof(ForrStatTriggerSql));

            // The ACRegnskabEjd trigger calls procedures by name when it fires. SQL Server
            // resolves procedure calls only at run time, so the trigger can be created even if
            // those procedures are not there yet.
            var action9 = SettingsExists(DbName.AcRegnskabEjdTriggerName, "TR", DbName.AcRegnskabEjdTriggerVersion);
            if (action9 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.AcRegnskabEjdTriggerName}", $"Drop trigger {DbName.AcRegnskabEjdTriggerName}");
            if (action9 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(AcRegnskabEjdTriggerSql(), nameof(AcRegnskabEjdTriggerSql));

            var action10 = SettingsExists(DbName.DsForbrugLeverandoerTriggerName, "TR", DbName.DsForbrugLeverandoerTriggerVersion);
            if (action10 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP TRIGGER dbo.{DbName.DsForbrugLeverandoerTriggerName}", $"Drop trigger {DbName.DsForbrugLeverandoerTriggerName}");
            if (action10 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(DsForbrugLeverandoerTriggerSql(), nameof(DsForbrugLeverandoerTriggerSql));
        }
        /// <summary>
        /// Decides what to do with a procedure, trigger or function. It reads the first chunk of
        /// the object's stored definition (colid 1 in sys.syscomments) and checks whether it starts
        /// with the expected version line. Found and matching gives None, found but different gives
        /// Recreate, and not found gives Create. Example: stored text "--Version004" followed by
        /// CREATE PROCEDURE, checked against "--Version005", gives Recreate. Any exception leaves
        /// the result at None.
        /// </summary>
        private ProcedureHandlingType SettingsExists(string name, string type, string version)
        {

            // None is also the fallback when either catch block swallows an error, so a failed
            // lookup neither drops nor creates anything.
            var action = ProcedureHandlingType.None;

            // Works only because every generator puts the version comment on the very first line,
            // ahead of CREATE, and SQL Server stores that leading comment as part of the object's
            // text. Reading colid 1 alone is enough, since the prefix always lies at the start.
            var cmdText = @"
select text from sys.syscomments
where id = (select id from SysObjects where name = @Name and type = @Type)
and colid = 1";
            try
            {
                using (var con = new SqlConnection(ConnectionString))
                {
                    con.Open();

                    using (var cmd = new SqlCommand(cmdText, con))
                    {
                        cmd.Parameters.AddWithValue("@Name", name);
                        cmd.Parameters.AddWithValue("@Type", type);
                        using (var dr = cmd.ExecuteReader())
                        {
                            try
                            {
                                if (dr.Read())
                                {
                                    var text = dr.GetFieldValue<string>(0);
                                    // Only the prefix is compared; the rest of the body is never
                                    // looked at. Editing a generator's SQL without raising its
                                    // version line therefore leaves the old object in the database
                                    // unchanged.
                                    action = text.StartsWith(version) ? ProcedureHandlingType.None : ProcedureHandlingType.Recreate;
                                }
                                else
                                {
                                    // No row means no object of that name and type, so the object
                                    // is created without a preceding drop.
                                    action = ProcedureHandlingType.Create;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return action;
        }

        /// <summary>
        /// Runs a fixed list of column changes through helper procedures in the database.
        /// sp_opretfelt gets table, column, type, nullability and sometimes a default; sp_sletfelt
        /// gets table and column; sp_RetFelt_Navn gets table, old name and new name;
        /// sp_retfelt_datatype gets table, column and new type. Every call runs on every start,
        /// also against tables that CreateTables has just built, so the helpers are called
        /// repeatedly with the same arguments. A failure in one call is swallowed and the next call
        /// still runs.
        /// </summary>
        private void CreateFields()
        {
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, ExpectedMeasurementCount, 'INT', 'NULL'", "OpretDSForbrugAflaesning.ExpectedMeasurementCount");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, MeasurementsCount, 'INT', 'NULL'", "OpretDSForbrugAflaesning.MeasurementsCount");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, LatestMeasurementDate, 'DATETIME', 'NULL'", "OpretDSForbrugAflaesning.LatestMeasurementDate");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, Korrektion, 'NejJa', 'NULL'", "OpretDSForbrugAflaesning.Korrektion");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, Status, 'LangTekst', 'NULL'", "OpretDSForbrugAflaesning.Status");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, FileType, 'LangTekst', 'NULL'", "OpretDSForbrugAflaesning.FileType");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, BelobBetalt, 'Belob', 'NULL'", "OpretDSForbrugAflaesning.BelobBetalt");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, BelobForbrugt, 'Belob', 'NULL'", "OpretDSForbrugAflaesning.BelobForbrugt");
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugAflaesning, Tarif", "OpretDSForbrugAflaesning.Tarif");
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugAflaesning, Forbrugsoplysninger", "OpretDSForbrugAflaesning.Forbrugsoplysninger");
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugAflaesning, FordelingsVaerdi", "OpretDSForbrugAflaesning.FordelingsVaerdi");
            // Renames ForbrugBelob to BelobAfregning. A freshly created reading table already has
            // BelobAfregning, so this call only affects tables that still carry the old name.
            ExecuteQuery(@"dbo.sp_RetFelt_Navn DSForbrugAflaesning, ForbrugBelob, BelobAfregning", "DSForbrugAflaesning.BelobAfregning");
            // The trailing 'N' is passed only together with NOT NULL. It supplies the value for
            // the new column, since rows that already exist cannot be left empty in a non-nullable
            // column.
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, StraksAfregningJN, JaNej, 'NOT NULL', 'N'", "DSForbrugAflaesning.StraksAfregningJN");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugAflaesning, EksternReferenceId, 'Tekst', 'NULL'", "DSForbrugAflaesning.EksternReferenceId");

            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugKald, Korrektion, 'NejJa', 'NULL'", "OpretDSForbrugKald.Korrektion");

            // Changes ApiKey to LangTekst. CreateTables still declares ApiKey as Tekst, so a newly
            // created settings table also reaches LangTekst only through this call.
            ExecuteQuery(@"dbo.sp_retfelt_datatype DSForbrugEjdSetting, ApiKey, LangTekst", "RetDSForbrugEjdSetting.ApiKey");

            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugLeverandoerACRegnskabEjd, FrigivetDato", "DSForbrugLeverandoerACRegnskabEjd.FrigivetDato");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, ACRegnskabStatus, 'Tekst', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.ACRegnskabStatus");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, ForrStatId, 'ForrStatId', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.ForrStatId");
            // ForbrugsEnheder is added here and then passed to sp_sletfelt a few calls later. Both
            // calls run in this order every time, so which columns remain depends on the order of
            // the list, not just on which calls it contains.
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, ForbrugsEnheder, 'Sats', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.ForbrugsEnheder");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, BelobBetalt, 'Belob', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.BelobBetalt");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, BelobForbrugt, 'Belob', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.BelobForbrugt");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, GodkendtDato, 'Dato', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.GodkendtDato");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, GodkendtAf, 'Tekst', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.GodkendtAf");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, AfregningModtaget, 'Dato', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.AfregningModtaget");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, SendtDato, 'Dato', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.SendtDato");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, ModtagetDato, 'Dato', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.ModtagetDato");
            // Non-nullable with 'J' for rows that already exist; the table definition in
            // CreateTables makes this column nullable instead.
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, AutoOpretNyAcontoPeriodeJN, JaNej, 'NOT NULL', 'J'", "DSForbrugLeverandoerACRegnskabEjd.AutoOpretNyAcontoPeriodeJN");
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugLeverandoerACRegnskabEjd, ForbrugsUdgifter", "DSForbrugLeverandoerACRegnskabEjd.ForbrugsUdgifter");
            // Follows the earlier add call for the same column, so the net effect of this pair is
            // decided by running the add first and the delete second.
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugLeverandoerACRegnskabEjd, ForbrugsEnheder", "DSForbrugLeverandoerACRegnskabEjd.ForbrugsEnheder");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, OensketDatoForModtagelseAfAfregning, 'Dato', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.OensketDatoForModtagelseAfAfregning");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, AlleRelevanteRegnskabsInformationerVedlagt, 'JaNej', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.AlleRelevanteRegnskabsInformationerVedlagt");
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugLeverandoerACRegnskabEjd, AfregningsDato", "DSForbrugLeverandoerACRegnskabEjd.AfregningsDato");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, BenytStraksafregningJN, 'JaNej', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.BenytStraksafregning");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, SpoergBrugerJN, 'JaNej', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.SpoergBruger");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, DefaultJaJN, 'JaNej', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.DefaultJa");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, OpgoerelsesMeddelelse, 'Memo', 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.OpgoerelsesMeddelelse");
            // Passes 'J' for existing rows, matching the DEFAULT 'J' that CreateTables declares
            // for new tables, so both paths start with the same value.
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjd, BruttoRegnskabJN, JaNej, 'NOT NULL', 'J'", "DSForbrugLeverandoerACRegnskabEjd.BruttoRegnskabJN");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugRequestTracker, ACRegnskabEjdId, 'RecordID', 'NULL'", "DSForbrugRequestTracker.ACRegnskabEjdId");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugRequestTracker, ProductionStatus, 'Tekst', 'NULL'", "DSForbrugRequestTracker.ProductionStatus");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugRequestTracker, CompletedWasPreviouslyHandled, 'NejJa', 'NULL'", "DSForbrugRequestTracker.ACRegnskabCompletedWasPreviouslyHandledEjdId");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugRequestTracker, CompletedDocsReadyWasPreviouslyHandled, 'NejJa', 'NULL'", "DSForbrugRequestTracker.CompletedDocsReadyWasPreviouslyHandled");
            // Drops PrevResponseType from the request tracker table, although the label names the
            // supplier account table; the label is a separate argument and the command text
            // decides which table is changed.
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugRequestTracker, PrevResponseType", "DSForbrugLeverandoerACRegnskabEjd.PrevResponseType");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugRequestTracker, StraksAfregningJN, JaNej, 'NOT NULL', 'N'", "DSForbrugRequestTracker.StraksAfregningJN");
            // Renames the tracker's Info column to FileType, the name that CreateTables already
            // uses for newly created tracker tables.
            ExecuteQuery(@"dbo.sp_RetFelt_Navn DSForbrugRequestTracker, Info, FileType", "DSForbrugAflaesning.FileType");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoer, KendeTegn, 'Tekst', 'NULL'", "DSForbrugLeverandoer.KendeTegn");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoer, SupporterStraksAfregning, 'JaNej', 'NULL'", "DSForbrugLeverandoer.SupporterStraksAfregning");
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugLeverandoer, SendTelefonNumre", "DSForbrugLeverandoer.SendTelefonNumre");
            ExecuteQuery(@"dbo.sp_sletfelt DSForbrugLeverandoer, SendEmailAdresser", "DSForbrugLeverandoer.SendEmailAdresser");
            // The two new NejJa flags are added as NOT NULL with 'N' for existing rows.
            // OpretLeverandoer later supplies both values on every insert because the table gives
            // them no default.
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoer, SendTelefonNumreNJ, 'NejJa', 'NOT NULL','N'", "DSForbrugLeverandoer.SendTelefonNumreNJ");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoer, SendEmailAdresserNJ, 'NejJa', 'NOT NULL','N'", "DSForbrugLeverandoer.SendEmailAdresserNJ");
            // 'decimal' is the built-in SQL type rather than one of the database's user-defined
            // types such as Sats, which the neighbouring calls use.
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjdUdgifter, Co2UdledningsMaengde, 'decimal', 'NULL'", "DSForbrugLeverandoerACRegnskabEjdUdgifter.Co2UdledningsMaengde");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjdUdgifter, Beskrivelse, 'Tekst', 'NULL'", "DSForbrugLeverandoerACRegnskabEjdUdgifter.Beskrivelse");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjdUdgifter, PrimaerUdgiftJN, JaNej, 'NOT NULL', 'N'", "DSForbrugLeverandoerACRegnskabEjd.PrimaerUdgiftJN");
            ExecuteQuery(@"dbo.sp_opretfelt DSForbrugLeverandoerACRegnskabEjdUdgifter, ProduktionsAnlaeg, Tekst, 'NULL'", "DSForbrugLeverandoerACRegnskabEjd.ProduktionsAnlaeg");
        }

        /// <summary>
        /// Runs all existence checks first, each against system type 'U', and only then issues the
        /// CREATE statements. A table that already exists is never altered here, so column changes
        /// to existing tables belong in CreateFields. None of these statements declares a foreign
        /// key, so the creation order does not affect success. Types such as dbo.RecordID,
        /// dbo.Tekst and dbo.JaNej are user-defined types that must already exist in the database.
        /// </summary>
        private void CreateTables()
        {
            var dsForbrugEksternReferenceTableExists = ObjectExists(DbName.DsForbrugEksternReferenceTableName, "U");
            var dsForbrugRequestTrackerTableExists = ObjectExists(DbName.DsForbrugRequestTrackerTableName, "U");
            var leverandoerTableExists = ObjectExists(DbName.LeverandoerTableName, "U");
            var dsSettingTableExists = ObjectExists(DbName.DsSettingTableName, "U");
            var dsForbrugKaldTableExists = ObjectExists(DbName.DsForbrugKaldTableName, "U");
            var dsForbrugAflaesningTableExists = ObjectExists(DbName.DsForbrugAflaesningTableName, "U");
            var dsForbrugLeverandoerAcRegnskabEjdTableExists = ObjectExists(DbName.DsForbrugLeverandoerAcRegnskabEjdTableName, "U");
            var dsForbrugStatusTableExists = ObjectExists(DbName.DsForbrugStatusTableName, "U");
            var dsForbrugEjdSettingTableExists = ObjectExists(DbName.DsForbrugEjdSettingTableName, "U");
            var dsForbrugLeverandoerAcRegnskabEjdUdgifterTableExists = ObjectExists(DbName.DsForbrugLeverandoerAcRegnskabEjdUdgifterTableName, "U");
            var dsForbrugStraksAfregningTableExists = ObjectExists(DbName.DsForbrugStraksAfregningTableName, "U");

            // DSForbrugEksternReference ties a row elsewhere, named by Tabelnavn plus RecordId, to
            // a company, property, building and supplier. The triggers write OpdateringsType ('I',
            // 'U' or 'D') and OpdaterFordelingstalJN ('J') on these rows.
            if(!dsForbrugEksternReferenceTableExists)
            {
                // The identity key gives each reference its own id. Oprettet defaults to
                // GETDATE(), and the lease and tenant triggers also pass GETDATE() explicitly when
                // they insert.
                var sqlDsForbrugEksternReferenceCreationSql = 
                    $@"
CREATE TABLE [dbo].[{DbName.DsForbrugEksternReferenceTableName}](
	[DSForbrugEksternReferenceId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[SelskabNr] [dbo].[SelskabNr] NOT NULL,
	[EjendomNr] [dbo].[EjendomNr] NOT NULL,
	[LejemaalNr] [dbo].[LejemaalNr] NULL,
	[LejerNr] [dbo].[LejerNr] NULL,
	[BygningId] [dbo].[RecordID] NULL,
	[DSForbrugLeverandoerId] [dbo].[RecordID] NULL,
	[Tabelnavn] [dbo].[Tekst] NOT NULL,
	[RecordId] [dbo].[RecordID] NOT NULL,
	[Oprettet] [datetime] DEFAULT GETDATE() NOT NULL,
	[DriftStatus] [dbo].[Tekst] NULL,
	[OpdateringsType] [dbo].[Tekst5] NULL,
	[OpdateretDato] [datetime] NULL,
	[OpdaterFordelingstalJN] [dbo].[NejJa] NULL,
 CONSTRAINT [PK_DSForbrugEksternReference] PRIMARY KEY CLUSTERED 
(
	[DSForbrugEksternReferenceId] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]";
                ExecuteQuery(sqlDsForbrugEksternReferenceCreationSql, DbName.DsForbrugEksternReferenceTableName);
            }

            if (!dsForbrugRequestTrackerTableExists)
            {
                // StraksAfregningJN is NOT NULL with no default in this definition, so every
                // insert into a freshly created tracker table must supply a value for it.
                var sql =
$@"

CREATE TABLE [dbo].[{DbName.DsForbrugRequestTrackerTableName}](
	[DSForbrugRequestTrackerId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[DSForbrugEksternReferenceId] [dbo].[RecordID] NOT NULL,
	[RequestName] [dbo].[Tekst255] NULL,
	[RequestId] [dbo].[Tekst] NOT NULL,
	[ResponseType] [dbo].[Tekst] NOT NULL,
	[Oprettet] [datetime] DEFAULT GETDATE() NOT NULL,
	[LastChecked] [datetime] NULL,
	[ProcessStep] [int] NOT NULL,
	[LejemaalIds] [varchar](max) NULL,
	[LejerIds] [varchar](max) NULL,
	[RefreshRate] [int] NULL,
	[Error] [dbo].[LangTekst] NULL,
	[ACRegnskabEjdId] [dbo].[RecordID] NULL,
	[ProductionStatus] [dbo].[Tekst] NULL,
	[CompletedWasPreviouslyHandled] [dbo].[NejJa] NULL,
	[CompletedDocsReadyWasPreviouslyHandled] [dbo].[NejJa] NULL,
	[FileType] [dbo].[Tekst] NULL,
	[StraksAfregningJN] [dbo].[JaNej] NOT NULL,
 CONSTRAINT [PK_DSForbrugAsyncRequest] PRIMARY KEY CLUSTERED 
(
	[DSForbrugRequestTrackerId] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                ExecuteQuery(sql, DbName.DsForbrugRequestTrackerTableName);
            }

            // Program, Klasse and Navn carry no unique constraint, so the table itself allows
            // several Data rows for the same triple.
            if (!dsSettingTableExists)
            {
                var sql =
                    $@"
CREATE TABLE [dbo].[{DbName.DsSettingTableName}](
		[DSSettingId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
		[Program] [nvarchar](100) NULL,
		[Klasse] [nvarchar](100) NULL,
		[Navn] [nvarchar](100) NULL,
		[Data] [xml] NULL,
		 CONSTRAINT [PK_DSSetting] PRIMARY KEY CLUSTERED 
		(
			[DSSettingId] ASC
		)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
		) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                ExecuteQuery(sql, DbName.DsSettingTableName);
            }

            // The two send flags are NOT NULL without a default, which is why OpretLeverandoer
            // requires values for both of them.
            if (!leverandoerTableExists)
            {
                var sql =
                    $@"
CREATE TABLE [dbo].[{DbName.LeverandoerTableName}](
[DSForbrugLeverandoerId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[Navn] [dbo].[Tekst] NOT NULL,
	[Endpoint] [varchar](100) NULL,
	[Data] [xml] NULL,
	[KendeTegn] [dbo].[Tekst] NULL,
	[SupporterStraksAfregning] [dbo].[JaNej] NULL,
	[SendTelefonNumreNJ] [dbo].[NejJa] NOT NULL,
	[SendEmailAdresserNJ] [dbo].[NejJa] NOT NULL,
 CONSTRAINT [PK_DSForbrugLeverandoer] PRIMARY KEY CLUSTERED 
(
	[DSForbrugLeverandoerId] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                ExecuteQuery(sql, DbName.LeverandoerTableName);
            }
            // Unlike the reference, tracker, setting and supplier tables, this table declares no
            // primary key. DSForbrugKaldId is still an identity column, and OpretDsForbrugKald
            // returns the new value through Scope_Identity().
            if (!dsForbrugKaldTableExists)
            {
                var sql =
                    $@"
CREATE TABLE [dbo].[{DbName.DsForbrugKaldTableName}](
	[DSForbrugKaldId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[ACRegnskabEjdId] [dbo].[RecordID] NOT NULL,
	[KorselId] [dbo].[KorselID] NOT NULL,
	[SelskabNr] [dbo].[SelskabNr] NOT NULL,
	[EjendomNr] [dbo].[EjendomNr] NOT NULL,
	[LejemaalNr] [dbo].[LejemaalNr] NULL,
	[LejerNr] [dbo].[LejerNr] NULL,
	[PeriodeFra] [datetime] NOT NULL,
	[Periodetil] [datetime] NOT NULL,
	[AntalRecords] [int] NULL,
	[Oprettet] [datetime] NOT NULL DEFAULT CURRENT_TIMESTAMP,
  [Korrektion] [dbo].[NejJa] NULL
) ON [PRIMARY]";
                ExecuteQuery(sql, DbName.DsForbrugKaldTableName);
            }
            // LejemaalNr is NOT NULL here but nullable on DSForbrugKald, so every reading row must
            // name a lease. ForbrugsType holds a code's TagNum, not its KodeId; the reporting
            // procedures join on TagNum for that reason.
            if (!dsForbrugAflaesningTableExists)
            {
                var sql =
                    $@"
CREATE TABLE [dbo].[{DbName.DsForbrugAflaesningTableName}](
	[DSForbrugAflaesningId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[DSForbrugKaldId] [dbo].[RecordID] NOT NULL,
	[BoligPosID] [dbo].[RecordID] NULL,
	[SelskabNr] [dbo].[SelskabNr] NOT NULL,
	[EjendomNr] [dbo].[EjendomNr] NOT NULL,
	[LejemaalNr] [dbo].[LejemaalNr] NOT NULL,
	[LejerNr] [dbo].[LejerNr] NULL,
	[PeriodeFra] [datetime] NOT NULL,
	[Periodetil] [datetime] NOT NULL,
	[BelobAfregning] [dbo].[Belob] NOT NULL,
	[BelobBetalt] [dbo].[Belob] NOT NULL,
	[BelobForbrugt] [dbo].[Belob] NOT NULL,
	[ForbrugsType] [dbo].[KodeId] NULL,
	[MaanedsRapport] [dbo].[Memo] NULL,
	[NoteId] [dbo].[RecordID] NULL,
	[Status] [dbo].[LangTekst] NULL,
  [FileType] [dbo].[LangTekst] NULL,
	[ExpectedMeasurementCount] [int] NULL,
	[MeasurementsCount] [int] NULL,
	[LatestMeasurementDate] [datetime] NULL,
  [Korrektion] [dbo].[NejJa] NULL,
	[StraksAfregningJN] [dbo].[JaNej] NOT NULL,
	[EksternReferenceId] [dbo].[Tekst] NULL
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                ExecuteQuery(sql, DbName.DsForbrugAflaesningTableName);
            }
            // Links an account to a supplier and holds the account's settlement status, amounts,
            // dates and J/N options. AktiverRegnskab writes these rows as an upsert keyed by
            // AcRegnskabEjdId.
            if (!dsForbrugLeverandoerAcRegnskabEjdTableExists)
            {
                var sql =
                    $@"
CREATE TABLE [dbo].[{DbName.DsForbrugLeverandoerAcRegnskabEjdTableName}](
	[DSForbrugLeverandoerACRegnskabEjdId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[DSForbrugLeverandoerId] [dbo].[RecordID] NULL,
	[AcRegnskabEjdId] [dbo].[RecordID] NULL,
	[ACRegnskabStatus] [dbo].[Tekst] NULL,
	[ForrStatId] [dbo].[ForrStatId] NULL,
	[GodkendtDato] [dbo].[Dato] NULL,
	[GodkendtAf] [dbo].[Tekst] NULL,
	[SendtDato] [dbo].[Dato] NULL,
	[ModtagetDato] [dbo].[Dato] NULL,
	[AutoOpretNyAcontoPeriodeJN] [dbo].[JaNej] NULL,
	[AfregningModtaget] [dbo].[Dato] NULL,
	[BelobBetalt] [dbo].[Belob] NULL,
	[BelobForbrugt] [dbo].[Belob] NULL,
  [Co2UdledningsMaengde] [dbo].[Sats] NULL,
	[OensketDatoForModtagelseAfAfregning] [dbo].[Dato] NULL,
	[AlleRelevanteRegnskabsInformationerVedlagt] [dbo].[JaNej] NULL,
	[BenytStraksafregningJN] [dbo].[JaNej] NULL,
	[SpoergBrugerJN] [dbo].[JaNej] NULL,
	[DefaultJaJN] [dbo].[JaNej] NULL,
	[OpgoerelsesMeddelelse] [dbo].[Memo] NULL,
	[BruttoRegnskabJN] [dbo].[JaNej] NOT NULL DEFAULT 'J'
) ON [PRIMARY]";
                ExecuteQuery(sql, DbName.DsForbrugLeverandoerAcRegnskabEjdTableName);
            }
            // Niveau is a plain int. The status procedures return the rows whose Niveau is at or
            // above a requested minimum, which defaults to 0.
            if (!dsForbrugStatusTableExists)
            {
                var sql =
                    $@"
CREATE TABLE [dbo].[{DbName.DsForbrugStatusTableName}](
	[DSForbrugStatusId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[DSForbrugKaldId] [dbo].[RecordID] NOT NULL,
	[ACRegnskabEjdId] [dbo].[RecordID] NOT NULL,
	[KorselID] [dbo].[KorselID] NOT NULL,
	[SelskabNr] [dbo].[SelskabNr] NOT NULL,
	[EjendomNr] [dbo].[EjendomNr] NOT NULL,
	[PeriodeFra] [datetime] NOT NULL,
	[PeriodeTil] [datetime] NOT NULL,
	[AntalRecords] [int] NOT NULL,
	[Bemaerkning] [dbo].[Memo] NULL,
	[Niveau] [int] NOT NULL,
	[Oprettet] [datetime] NOT NULL DEFAULT CURRENT_TIMESTAMP
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                ExecuteQuery(sql, DbName.DsForbrugStatusTableName);
            }
            // Declared without a key and without a filegroup clause. ApiKey starts as Tekst here
            // and is changed to LangTekst by CreateFields.
            if (!dsForbrugEjdSettingTableExists)
            {

                var sql =
    $@"
CREATE TABLE [dbo].[{DbName.DsForbrugEjdSettingTableName}](
	DSForbrugEjdSettingId [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[SelskabNr] [dbo].[SelskabNr] NOT NULL,
	[EjendomNr] [dbo].[EjendomNr] NOT NULL,
	[ApiKey] [dbo].[Tekst] NOT NULL,
	[Oprettet] [datetime] NOT NULL DEFAULT CURRENT_TIMESTAMP
) ";
                ExecuteQuery(sql, DbName.DsForbrugEjdSettingTableName);
            }

            // Child rows of DSForbrugLeverandoerACRegnskabEjd, joined through
            // DSForbrugLeverandoerACRegnskabEjdId. SletAcRegnskabEjd deletes these rows before
            // their parent rows.
            if (!dsForbrugLeverandoerAcRegnskabEjdUdgifterTableExists)
            {

                var sql =
    $@"
CREATE TABLE [dbo].[{DbName.DsForbrugLeverandoerAcRegnskabEjdUdgifterTableName}](
	[DSForbrugLeverandoerACRegnskabEjdUdgifterId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[DSForbrugLeverandoerACRegnskabEjdId] [dbo].[RecordID] NULL,
	[OmkostningsType] [dbo].[Tekst] NULL,
	[Udgift] [dbo].[Belob] NULL,
	[MomsJN] [dbo].[JaNej] NULL,
	[Konto] [dbo].[Tekst] NULL,
	[ForbrugsEnheder] [dbo].[Sats] NULL,
	[BraendselsType] [dbo].[Tekst] NULL,
	[EnhedsType] [dbo].[Tekst] NULL,
	[StartMaengde] [dbo].[Sats] NULL,
	[StartMaengdeBelob] [dbo].[Belob] NULL,
	[StartMaengdeDato] [dbo].[Dato] NULL,
	[SlutMaengde] [dbo].[Sats] NULL,
	[SlutMaengdeBelob] [dbo].[Belob] NULL,
	[SlutMaengdeDato] [dbo].[Dato] NULL,
	[Co2UdledningsMaengde] [dbo].[Sats] NULL,
  [Beskrivelse] [dbo].[Tekst] NULL,
	[PrimaerUdgiftJN] [dbo].[JaNej] NOT NULL,
	[ProduktionsAnlaeg] [dbo].[Tekst] NULL
) ON [PRIMARY]";
                ExecuteQuery(sql, DbName.DsForbrugLeverandoerAcRegnskabEjdUdgifterTableName);
            }

            // Holds per-tenant rows keyed by LejerId and AcRegnskabEjdId, with separate receipt
            // dates for consumption figures and for the document. Nothing in this definition
            // prevents several rows for the same tenant and account pair.
            if (!dsForbrugStraksAfregningTableExists)
            {
                var sql =
    $@"
CREATE TABLE [dbo].[{DbName.DsForbrugStraksAfregningTableName}](
	[DsForbrugStraksAfregningId] [dbo].[RecordID] IDENTITY(1,1) NOT NULL,
	[LejerId] [dbo].[RecordID] NOT NULL,
	[AcRegnskabEjdId] [dbo].[Nummerator] NOT NULL,
	[ForbrugsType] [int] NULL,
	[PeriodeFra] [dbo].[Dato] NULL,
	[PeriodeTil] [dbo].[Dato] NULL,
	[DatoSendt] [dbo].[Dato] NULL,
	[DatoModtagetForbrugsTal] [dbo].[Dato] NULL,
	[DatoModtagetDokument] [dbo].[Dato] NULL,
	[AcontoBelobSendt] [dbo].[Belob] NULL,
	[BelobTilAfregning] [dbo].[Belob] NULL,
	[NoteId] [dbo].[RecordID] NULL,
	[BoligPosId] [dbo].[RecordID] NULL,
	[Oprettet] [datetime] DEFAULT GETDATE() NOT NULL,
 CONSTRAINT [PK_DsForbrugStraksAfregning] PRIMARY KEY CLUSTERED 
(
	[DsForbrugStraksAfregningId] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]";
                ExecuteQuery(sql, DbName.DsForbrugStraksAfregningTableName);
            }
        }

        /// <summary>
        /// Same drop-and-create rule as for triggers, but the expected versions are literals here.
        /// They must match the first line of GetMinBygningIdFunctionSql (--Version001) and of
        /// GetLejerAcontoSaldoFunctionSql (--Version003). "FN" is the type code for a scalar
        /// function.
        /// </summary>
        private void CreateFunctions()
        {
            var action1 = SettingsExists(DbName.DsForbrugGetMinBygningIdFunctionName, "FN", "--Version001");
            if (action1 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP FUNCTION dbo.{DbName.DsForbrugGetMinBygningIdFunctionName}", $"Drop FUNCTION {DbName.DsForbrugGetMinBygningIdFunctionName}");
            if (action1 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(GetMinBygningIdFunctionSql(), nameof(GetMinBygningIdFunctionSql));

            var action2 = SettingsExists(DbName.DsForbrugHentLejerAcontoSaldoFunctionName, "FN", "--Version003");
            if (action2 == ProcedureHandlingType.Recreate) ExecuteQuery($"DROP FUNCTION dbo.{DbName.DsForbrugHentLejerAcontoSaldoFunctionName}", $"Drop FUNCTION {DbName.DsForbrugHentLejerAcontoSaldoFunctionName}");
            if (action2 is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) ExecuteQuery(GetLejerAcontoSaldoFunctionSql(), nameof(GetLejerAcontoSaldoFunctionSql));

        }

        /// <summary>
        /// Builds the generator name as "Hent" + name + "Sql" and looks it up with GetMethod, which
        /// sees only public methods, so generators must stay public and take no parameters.
        /// Example: "OpretNote" resolves to HentOpretNoteSql. An empty or whitespace script creates
        /// nothing. A missing method throws EvaluateException, which nothing here catches, so it
        /// ends the constructor.
        /// </summary>
        private void CreateStoredProcedure(string name)
        {
            var spSqlFunc = $"Hent{name}Sql";
            var type = GetType();
            var method = type.GetMethod(spSqlFunc);
            if (method != null)
            {
                // Invoke with null passes no arguments, so a generator that declares parameters
                // would throw here instead of returning a script.
                var sql = (string)method.Invoke(this, null);
                if(!string.IsNullOrWhiteSpace(sql)) ExecuteQuery(sql, name);
            }
            else
            {
                // This exception is the only error in the migration that reaches the caller. It
                // names the method that was searched for, so a misspelled SpFuncName shows up
                // straight away.
                throw new EvaluateException($"Func ikke defineret : {spSqlFunc}");
            }
        }

        /// <summary>
        /// Handles the procedures in list order, opening one connection for each check and one for
        /// each statement. A Recreate drops the procedure before CreateStoredProcedure runs the
        /// script, because CREATE PROCEDURE fails when the name already exists.
        /// </summary>
        private void CreateStoredProcedures()
        {
            foreach (var spInfo in _spOversigt)
            {
                var action = SettingsExists(spInfo.SpName, "P", spInfo.SpVersion);
                if (action == ProcedureHandlingType.Recreate) ExecuteQuery($"Drop procedure dbo.{spInfo.SpName}", $"Drop procedure {spInfo.SpName}");
                if (action is ProcedureHandlingType.Recreate or ProcedureHandlingType.Create) CreateStoredProcedure(spInfo.SpFuncName);
            }
        }

        /// <summary>
        /// Runs one non-query batch on its own connection. An exception from opening the connection
        /// or executing the command is caught and discarded, so the caller continues either way and
        /// learns nothing from the return. The text goes to SqlCommand as it is, so each script
        /// must be a single batch with no GO separators. A leading comment line is allowed before
        /// CREATE PROCEDURE, TRIGGER or FUNCTION, which must otherwise be the first statement.
        /// </summary>
        public void ExecuteQuery(string query, string navn)
        {
            try
            {
                using (var con = new SqlConnection(ConnectionString))
                {
                    con.Open();

                    using (var cmd = new SqlCommand(query, con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public string HentHentStatusForAlleEjendommeSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentStatusForAlleEjendommeStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine("@Niveau INT = 0");
            sql.AppendLine(")");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("SELECT");
            sql.AppendLine("   DS.SelskabNr");
            sql.AppendLine("  ,DS.EjendomNr");
            // TOP 1 keeps the subquery scalar. A status row whose account no longer exists gets a
            // NULL name instead of dropping out.
            sql.AppendLine("  ,(SELECT TOP 1 AC.Navn FROM ACRegnskabEjd AC (NOLOCK) WHERE AC.ACRegnskabEjdId = DS.ACRegnskabEjdId) AS RegnskabNavn");
            sql.AppendLine("  ,DS.PeriodeFra");
            sql.AppendLine("  ,DS.Periodetil");
            sql.AppendLine("  ,DS.AntalRecords");
            sql.AppendLine("  ,DS.Bemaerkning");
            sql.AppendLine("  ,CAST(DS.Niveau as varchar(10)) AS Niveau");
            sql.AppendLine("  ,DS.Oprettet");
            sql.AppendLine("FROM DSForbrugStatus DS (NOLOCK)");
            sql.AppendLine("WHERE DS.Niveau >= @Niveau");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Same columns and level filter as the all-properties variant, narrowed to one pair of
        /// company number and property number.
        /// </summary>
        public string HentHentStatusForEjendomSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentStatusForEjendomStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine(" @SelskabNr INT");
            sql.AppendLine(",@EjendomNr INT");
            sql.AppendLine(",@Niveau INT = 0");
            sql.AppendLine(")");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("SELECT");
            sql.AppendLine("   DS.SelskabNr");
            sql.AppendLine("  ,DS.EjendomNr");
            sql.AppendLine("  ,(SELECT TOP 1 AC.Navn FROM ACRegnskabEjd AC (NOLOCK) WHERE AC.ACRegnskabEjdId = DS.ACRegnskabEjdId) AS RegnskabNavn");
            sql.AppendLine("  ,DS.PeriodeFra");
            sql.AppendLine("  ,DS.Periodetil");
            sql.AppendLine("  ,DS.AntalRecords");
            sql.AppendLine("  ,DS.Bemaerkning");
            sql.AppendLine("  ,CAST(DS.Niveau as varchar(10)) AS Niveau");
            sql.AppendLine("  ,DS.Oprettet");
            sql.AppendLine("FROM DSForbrugStatus DS (NOLOCK)");
            sql.AppendLine("WHERE DS.SelskabNr = @SelskabNr");
            sql.AppendLine("AND DS.EjendomNr = @EjendomNr");
            sql.AppendLine("AND DS.Niveau >= @Niveau");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Same shape again, narrowed to a single account id instead of a property.
        /// </summary>
        public string HentHentStatusForRegnskabSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentStatusForRegnskabStoredProcedureName}]");
            sql.AppendLine("(");
            sql.AppendLine(" @AcRegnskabEjdId INT");
            sql.AppendLine(",@Niveau INT = 0");
            sql.AppendLine(")");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("SELECT");
            sql.AppendLine("   DS.SelskabNr");
            sql.AppendLine("  ,DS.EjendomNr");
            sql.AppendLine("  ,(SELECT TOP 1 AC.Navn FROM ACRegnskabEjd AC (NOLOCK) WHERE AC.ACRegnskabEjdId = DS.ACRegnskabEjdId) AS RegnskabNavn");
            sql.AppendLine("  ,DS.PeriodeFra");
            sql.AppendLine("  ,DS.Periodetil");
            sql.AppendLine("  ,DS.AntalRecords");
            sql.AppendLine("  ,DS.Bemaerkning");
            sql.AppendLine("  ,CAST(DS.Niveau as varchar(10)) AS Niveau");
            sql.AppendLine("  ,DS.Oprettet");
            sql.AppendLine("FROM DSForbrugStatus DS (NOLOCK)");
            sql.AppendLine("WHERE DS.ACRegnskabEjdId = @AcRegnskabEjdId");
            sql.AppendLine("AND DS.Niveau >= @Niveau");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        /// <summary>
        /// Overwrites the content, type and file fields of one Note row inside a transaction. The
        /// closing SELECT sits after TRY/CATCH, so the given id is returned whether the update
        /// committed, rolled back or matched no row.
        /// </summary>
        public string HentUpdateNoteSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.UpdateNoteStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine("@Noteid           INT, ");
            sql.AppendLine("@NoteRTF        VARBINARY(MAX),");
            sql.AppendLine("@Type         INT, ");
            sql.AppendLine("@MIMEType       VARCHAR(250), ");
            sql.AppendLine("@FilExt         VARCHAR(10),");
            sql.AppendLine("@RettetDato       DATETIME, ");
            sql.AppendLine("@Plaintext              VARCHAR(MAX),");
            sql.AppendLine("@Filnavn    VARCHAR(250)");
            sql.AppendLine(")");
            sql.AppendLine("");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("BEGIN TRY");
            sql.AppendLine(" BEGIN Transaction");
            sql.AppendLine("");
            sql.AppendLine("  UPDATE Note "); 
            sql.AppendLine("  SET NoteRTF = @NoteRTF, ");
            sql.AppendLine("    [Type]  = @Type, ");
            sql.AppendLine("    MIMEType = @MIMEType, ");
            sql.AppendLine("    FilExt  = @FilExt,  ");
            sql.AppendLine("    RettetDato  = @RettetDato, ");
            sql.AppendLine("    Plaintext = @Plaintext,");
            sql.AppendLine("  Filnavn = @Filnavn");
            sql.AppendLine("  WHERE NoteID = @Noteid");
            sql.AppendLine(" COMMIT TRANSACTION");
            sql.AppendLine("END TRY");
            sql.AppendLine("");
            sql.AppendLine("BEGIN CATCH");
            // ROLLBACK undoes the update, but the error is not raised again, so the caller gets a
            // normal result set with the id and no sign of the failure.
            sql.AppendLine("  ROLLBACK TRANSACTION");
            sql.AppendLine("END CATCH");
            sql.AppendLine("");
            sql.AppendLine("SELECT @Noteid AS NoteId");
            sql.AppendLine("END");

            return sql.ToString();
        }
                        
        /// <summary>
        /// Returns the creation time of the newest DSForbrugKald row for an account. An account
        /// that has never had a call logged gives an empty result rather than a NULL row.
        /// </summary>
        public string HentHentSenesteSynkroniseringSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentSenesteSynkroniseringStoredProcedureName}] ( @ACRegnskabEjdId INTEGER )");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("SELECT TOP 1");
            sql.AppendLine("Oprettet");
            sql.AppendLine("FROM DSForbrugKald (NOLOCK)");
            sql.AppendLine("WHERE ACRegnskabEjdId = @ACRegnskabEjdId");
            sql.AppendLine("ORDER BY Oprettet DESC");
            sql.AppendLine("");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Inserts one DSForbrugKald row and returns its identity as DSForbrugKaldId; Oprettet is
        /// left to the column default. Scope_Identity() is read after the TRY/CATCH block, so the
        /// SELECT runs on the success path and the rollback path alike.
        /// </summary>
        public string HentOpretDsForbrugKaldSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpretDsForbrugKaldStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine(" @ACRegnskabEjdId INTEGER");
            sql.AppendLine(",@KorselId INTEGER");
            sql.AppendLine(",@SelskabNr INTEGER");
            sql.AppendLine(",@EjendomNr INTEGER");
            sql.AppendLine(",@LejemaalNr INTEGER");
            sql.AppendLine(",@LejerNr INTEGER");
            sql.AppendLine(",@PeriodeFra DATETIME");
            sql.AppendLine(",@PeriodeTil DATETIME");
            sql.AppendLine(",@AntalRecords INTEGER");
            sql.AppendLine(",@Korrektion [NejJa]");
            sql.AppendLine(")");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("BEGIN TRY");
            sql.AppendLine(" BEGIN Transaction");
            sql.AppendLine("");
            sql.AppendLine("  INSERT INTO [dbo].[DSForbrugKald]");
            sql.AppendLine("           ([ACRegnskabEjdId]");
            sql.AppendLine("           ,[KorselId]");
            sql.AppendLine("           ,[SelskabNr]");
            sql.AppendLine("           ,[EjendomNr]");
            sql.AppendLine("           ,[LejemaalNr]");
            sql.AppendLine("           ,[LejerNr]");
            sql.AppendLine("           ,[PeriodeFra]");
            sql.AppendLine("           ,[Periodetil]");
            sql.AppendLine("           ,[AntalRecords]");
            sql.AppendLine("           ,[Korrektion])");
            sql.AppendLine("    VALUES");
            sql.AppendLine("        (@ACRegnskabEjdId");
            sql.AppendLine("      ,@KorselId ");
            sql.AppendLine("      ,@SelskabNr ");
            sql.AppendLine("      ,@EjendomNr ");
            sql.AppendLine("      ,@LejemaalNr ");
            sql.AppendLine("      ,@LejerNr ");
            sql.AppendLine("      ,@PeriodeFra ");
            sql.AppendLine("      ,@PeriodeTil ");
            sql.AppendLine("      ,@AntalRecords");
            sql.AppendLine("      ,@Korrektion)");
            sql.AppendLine(" COMMIT TRANSACTION");
            sql.AppendLine("END TRY");
            sql.AppendLine("");
            sql.AppendLine("BEGIN CATCH");
            sql.AppendLine("  ROLLBACK TRANSACTION");
            sql.AppendLine("END CATCH");
            sql.AppendLine("");
            sql.AppendLine("SELECT  Scope_Identity() AS DSForbrugKaldId");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Gets the next Note id from sp_GetNextId inside the transaction, inserts all supplied
        /// fields under that id, and returns it. The id comes from the database helper, not from an
        /// identity column, so callers must use the returned NoteId to refer to the new row.
        /// </summary>
        public string HentOpretNoteSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpretNoteStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine("@Tabelnavn        VARCHAR(25), ");
            sql.AppendLine("@Recordid       INT, ");
            sql.AppendLine("@Dato         DATETIME, ");
            sql.AppendLine("@Brugerinit       VARCHAR(10),  ");
            sql.AppendLine("@Notetype       INT,");
            sql.AppendLine("@NoteRTF        VARBINARY(MAX),   ");
            sql.AppendLine("@NoteFoersteLinie   VARCHAR(80), ");
            sql.AppendLine("@OLEObjectJN      VARCHAR(1), ");
            sql.AppendLine("@Skrivebeskyttet    VARCHAR(1), ");
            sql.AppendLine("@ScanId         INT,");
            sql.AppendLine("@Bemaerkning      VARCHAR(255), ");
            sql.AppendLine("@Filnavn        VARCHAR(250), ");
            sql.AppendLine("@Type         INT, ");
            sql.AppendLine("@MIMEType       VARCHAR(250), ");
            sql.AppendLine("@FilExt         VARCHAR(10),");
            sql.AppendLine("@AttachmentJN     VARCHAR(1),");
            sql.AppendLine("@OprettetDato     DATETIME, ");
            sql.AppendLine("@OprettetAf       VARCHAR(10), ");
            sql.AppendLine("@RettetDato       DATETIME, ");
            sql.AppendLine("@RettetAf       VARCHAR(10),");
            sql.AppendLine("@Plaintext              VARCHAR(MAX),");
            sql.AppendLine("@Beskrivelse  VARCHAR(MAX)");
            sql.AppendLine(")");
            sql.AppendLine("");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("BEGIN TRY");
            sql.AppendLine(" BEGIN Transaction");
            sql.AppendLine("");
            sql.AppendLine("DECLARE @NextId int  ");
            sql.AppendLine("EXEC dbo.sp_GetNextId 'Note', 1, @NextId output");
            sql.AppendLine("");
            sql.AppendLine("  INSERT INTO Note "); 
            sql.AppendLine("  (");
            sql.AppendLine("    Noteid, ");
            sql.AppendLine("    Tabelnavn, ");
            sql.AppendLine("    Recordid, ");
            sql.AppendLine("    Dato, ");
            sql.AppendLine("    Brugerinit, ");
            sql.AppendLine("    Notetype,");
            sql.AppendLine("    NoteRTF, ");
            sql.AppendLine("    NoteFoersteLinie, ");
            sql.AppendLine("    OLEObjectJN, ");
            sql.AppendLine("    Skrivebeskyttet, ");
            sql.AppendLine("    ScanId,         ");
            sql.AppendLine("    Bemaerkning, ");
            sql.AppendLine("    Filnavn, ");
            sql.AppendLine("    [Type], ");
            sql.AppendLine("    MIMEType, ");
            sql.AppendLine("    FilExt, ");
            sql.AppendLine("    AttachmentJN,         ");
            sql.AppendLine("    OprettetDato, ");
            sql.AppendLine("    OprettetAf, ");
            sql.AppendLine("    RettetDato, ");
            sql.AppendLine("    RettetAf,");
            sql.AppendLine("    Plaintext,");
            sql.AppendLine("    Beskrivelse");
            sql.AppendLine("  )  ");
            sql.AppendLine("");
            sql.AppendLine("  VALUES "); 
            sql.AppendLine("  (");
            sql.AppendLine("    @NextId,");
            sql.AppendLine("    @Tabelnavn, "); 
            sql.AppendLine("    @Recordid, "); 
            sql.AppendLine("    @Dato, ");
            sql.AppendLine("    @Brugerinit,");
            sql.AppendLine("    @Notetype,");
            sql.AppendLine("    @NoteRTF, "); 
            sql.AppendLine("    @NoteFoersteLinie, "); 
            sql.AppendLine("    @OLEObjectJN, ");
            sql.AppendLine("    @Skrivebeskyttet, ");
            sql.AppendLine("    @ScanId,");
            sql.AppendLine("    @Bemaerkning, ");
            sql.AppendLine("    @Filnavn, ");
            sql.AppendLine("    @Type, ");
            sql.AppendLine("    @MIMEType, ");
            sql.AppendLine("    @FilExt,");
            sql.AppendLine("    @AttachmentJN,");
            sql.AppendLine("    @OprettetDato, ");
            sql.AppendLine("    @OprettetAf, ");
            sql.AppendLine("    @RettetDato, ");
            sql.AppendLine("    @RettetAf,");
            sql.AppendLine("    @Plaintext,");
            sql.AppendLine("  @Beskrivelse");
            sql.AppendLine("  )");
            sql.AppendLine("");
            sql.AppendLine(" COMMIT TRANSACTION");
            sql.AppendLine("END TRY");
            sql.AppendLine("");
            sql.AppendLine("BEGIN CATCH");
            sql.AppendLine("  ROLLBACK TRANSACTION");
            sql.AppendLine("END CATCH");
            sql.AppendLine("");
            sql.AppendLine("SELECT @NextId AS NoteId");
            sql.AppendLine("END");

            return sql.ToString();
        }

        public string HentOpretBoligPosSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version005");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpretBoligPosStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine(" @Belob decimal (18,2)");
            sql.AppendLine(",@PeriodeFra DATETIME");
            sql.AppendLine(",@PeriodeTil DATETIME ");
            sql.AppendLine(",@ForfaldsDato DATETIME");
            sql.AppendLine(",@DSForbrugKaldId INT ");
            sql.AppendLine(",@ForbrugsType INT ");
            sql.AppendLine(",@LejerId INT");
            sql.AppendLine(",@KorselId INT");
            sql.AppendLine(",@OpkrTekst dbo.[Tekst]");
            sql.AppendLine(")");
            sql.AppendLine("");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("BEGIN TRY");
            sql.AppendLine(" BEGIN Transaction");
            sql.AppendLine("");
            sql.AppendLine("DECLARE @NextId int  ");
            // The id is taken before the insert, so it is used up even when the SELECT that
            // follows finds no tenant row to post.
            sql.AppendLine("EXEC dbo.sp_GetNextId 'BoligPos', 1, @NextId output");
            sql.AppendLine("");
            sql.AppendLine("  INSERT INTO BoligPos");
            sql.AppendLine("  (BoligPosId,");
            sql.AppendLine("  TabelNavn, ");
            sql.AppendLine("  RecordId, ");
            sql.AppendLine("  OpkrTypeNr, ");
            sql.AppendLine("  OpkrTekst, ");
            sql.AppendLine("  KontoTekst, ");
            sql.AppendLine("  Belob, ");
            sql.AppendLine("  BogforingsDato, ");
            sql.AppendLine("  ForfaldsDato, ");
            sql.AppendLine("  PeriodeFraDato, ");
            sql.AppendLine("  PeriodeTilDato, ");
            sql.AppendLine("  Konto, ");
            sql.AppendLine("  Modkonto, ");
            sql.AppendLine("  OpkraevesJN, ");
            sql.AppendLine("  BogforesJN, ");
            sql.AppendLine("  BeregnKorselId,");
            sql.AppendLine("  OpkrMetode, ");
            sql.AppendLine("  MomsbelobJN, ");
            sql.AppendLine("  SpecificeresJN, ");
            sql.AppendLine("  FinSelskabNr, ");
            sql.AppendLine("  ModFinSelskabNr, ");
            sql.AppendLine("  Enhed, ");
            sql.AppendLine("  SelskabNr,");
            sql.AppendLine("  EjendomNr, ");
            sql.AppendLine("  LejemaalNr, ");
            sql.AppendLine("  LejerNr, ");
            sql.AppendLine("  PostType,");
            sql.AppendLine("  UdlignetBelob,");
            sql.AppendLine("  MomsBelob,");
            sql.AppendLine("  OpkrSpeciel)");
            sql.AppendLine("  SELECT TOP 1");
            sql.AppendLine("  @NextId, /*BoligPosId*/");
            sql.AppendLine("  'LEJER', /*TabelNavn*/");
            sql.AppendLine("  Lej.LejerID, /*RecordId*/");
            sql.AppendLine("  AC.OpkrTypeNr, --OpkrTypeNr");
            // Gives the charge type's name alone when @OpkrTekst is NULL, and otherwise the name,
            // a space and the text. Example: with type name N and text 'straksafregning' the
            // posting text becomes 'N straksafregning'.
            sql.AppendLine("  CASE ");
            sql.AppendLine("   WHEN @OpkrTekst IS NULL");
            sql.AppendLine("   THEN OT.OpkrTypeNavn");
            sql.AppendLine("   WHEN @OpkrTekst IS NOT NULL");
            sql.AppendLine("   THEN OT.OpkrTypeNavn + ' ' + @OpkrTekst");
            sql.AppendLine("  ELSE OT.OpkrTypeNavn");
            sql.AppendLine("  END,--OpkrTekst");
            sql.AppendLine("  OT.OpkrTypeNavn, --KontoTekst ");
            sql.AppendLine("  @Belob, --Belob");
            // BogforingsDato receives @PeriodeFra, the same value that PeriodeFraDato gets two
            // columns later.
            sql.AppendLine("  @PeriodeFra, --BogforingsDato (Dags Dato)");
            sql.AppendLine("  @ForfaldsDato, --ForfaldsDato");
            sql.AppendLine("  @PeriodeFra, --PeriodeFraDato");
            sql.AppendLine("  @PeriodeTil, --PeriodeTilDato");
            sql.AppendLine("  OT.FinKontoNr, --Konto");
            sql.AppendLine("  Ejd.KontoForudbetalt, --ModKonto");
            sql.AppendLine("  'J', --OpkraevesJN ");
            sql.AppendLine("  'J', --BogforesJN");
            sql.AppendLine("  @KorselId, --BeregnKorselId");
            sql.AppendLine("  Lej.OpkrMetode, --OpkrMetode");
            sql.AppendLine("  'N', --MomsbelobJN");
            sql.AppendLine("  'J', --SpecificeresJN");
            sql.AppendLine("  Ejd.FinSelskabNr, --FinSelskabNr");
            sql.AppendLine("  Ejd.FinSelskabForudbetalt, --ModFinSelskabNr ");
            sql.AppendLine("  1, --Enhed");
            sql.AppendLine("  Lej.SelskabNr, --SelskabNr");
            sql.AppendLine("  Lej.EjendomNr, --EjendomNr");
            sql.AppendLine("  Lej.LejemaalNr, --LejemaalNr");
            sql.AppendLine("  Lej.LejerNr, --LejerNr");
            // POWER(2, 23) is 8388608, so PostType is written with only bit 23 set.
            sql.AppendLine("  POWER(2, 23), --PostType = Konvertering");
            sql.AppendLine("  0.0, -- UdlignetBelob");
            sql.AppendLine("  0.0,  -- MomsBelob ");
            // Only the exact text 'straksafregning' switches OpkrSpeciel to the OPKRSPECIEL code
            // in KodeTabelGruppe 2. Any other text, or NULL, keeps the OpkrSpeciel value from the
            // joined rows. The lookup is a scalar subquery, so if it finds more than one code the
            // statement fails and the catch block rolls it back.
            sql.AppendLine("  CASE\r\n\t                    WHEN @OpkrTekst = 'straksafregning' THEN (select KodeId from Kode (nolock) where KodeTabel = 'OPKRSPECIEL' and KodeTabelGruppe = 2)\r\n\t                    ELSE OpkrSpeciel\r\n\t                    END  -- OpkrSpeciel ");
            sql.AppendLine("  FROM Lejer Lej (NOLOCK)");
            sql.AppendLine("  JOIN Ejendom  Ejd (NOLOCK) on Ejd.SelskabNr = Lej.SelskabNr and Ejd.EjendomNr = Lej.EjendomNr");
            sql.AppendLine("  JOIN Kode KF (NOLOCK) on KF.KodeTabel = 'REGNSKABTYPE' and KF.TagNum = @ForbrugsType");
            // The account is matched on company, property and type only. The period test after the
            // double dash is inside a SQL comment and never runs, so any account of that type on
            // the property qualifies.
            sql.AppendLine("  JOIN ACRegnskabEjd AC  (NOLOCK) on AC.SelskabNr = Lej.SelskabNr and AC.EjendomNr = Lej.EjendomNr and AC.RegnskabType = KF.KodeId --and @PeriodeFra between AC.RegnskabStart and AC.RegnskabSlut");
            sql.AppendLine("  JOIN OpkrType OT (NOLOCK) on OT.OpkrTypeNr = AC.OpkrTypeNr");
            // The tenant id is the only filter; company, property and lease for the posting all
            // come from that tenant row.
            sql.AppendLine("  WHERE Lej.LejerId = @LejerId");
            sql.AppendLine("");
            sql.AppendLine(" COMMIT TRANSACTION");
            sql.AppendLine("END TRY");
            sql.AppendLine("");
            sql.AppendLine("BEGIN CATCH");
            sql.AppendLine("  ROLLBACK TRANSACTION");
            sql.AppendLine("END CATCH");
            sql.AppendLine("");
            sql.AppendLine("SELECT @NextId AS BoligPosId");
            sql.AppendLine("END");
            return sql.ToString();
        }

        /// <summary>
        /// Returns the supplier linked to one account through DSForbrugLeverandoerACRegnskabEjd. An
        /// account with several link rows gives one row per link, and an account without links
        /// gives no rows.
        /// </summary>
        public string HentHentLeverandoerForAcRegnsabEjdSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentLeverandoerForAcRegnskabEjdStoredProcedureName}] ");
            sql.AppendLine("(@ACRegnskabEjdId INT)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT");
            sql.AppendLine("L.DSForbrugLeverandoerId AS Id");
            sql.AppendLine(",L.Navn");
            sql.AppendLine(",L.Endpoint");
            sql.AppendLine(",L.Data");
            sql.AppendLine("FROM DSForbrugLeverandoerACRegnskabEjd LR (NOLOCK)");
            sql.AppendLine("JOIN DSForbrugLeverandoer L (NOLOCK) ON (L.DSForbrugLeverandoerId = LR.DSForbrugLeverandoerId)");
            sql.AppendLine("WHERE AcRegnskabEjdId = @ACRegnskabEjdId");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        public string HentRedigerLeverandoerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version004");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.RedigerLeverandoerStoredProcedureName}]");
            sql.AppendLine("@Id RecordId,");
            sql.AppendLine("@Navn Tekst,");
            sql.AppendLine("@Endpoint VARCHAR(100),");
            sql.AppendLine("@Data VARCHAR(MAX)");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("");
            sql.AppendLine("UPDATE DSForbrugLeverandoer");
            sql.AppendLine("SET Navn = @Navn");
            sql.AppendLine(",[Endpoint] = @Endpoint");
            sql.AppendLine(",[Data] = @Data");
            sql.AppendLine("WHERE DSForbrugLeverandoerId = @Id");
            sql.AppendLine("");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        /// <summary>
        /// Deletes one supplier row by id. Link rows and references that carry the same supplier id
        /// are not touched, and the tables created here declare no constraint that would block the
        /// delete.
        /// </summary>
        public string HentSletLeverandoerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.SletLeverandoerStoredProcedureName}]");
            sql.AppendLine("@Id RecordId");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("DELETE FROM DSForbrugLeverandoer");
            sql.AppendLine("WHERE DSForbrugLeverandoerId = @Id");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        /// <summary>
        /// Inserts a supplier with its two send flags, which the table declares NOT NULL with no
        /// default. KendeTegn and SupporterStraksAfregning stay NULL, and the procedure returns no
        /// id.
        /// </summary>
        public string HentOpretLeverandoerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version006");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpretLeverandoerStoredProcedureName}]");
            sql.AppendLine(" ( @Navn VARCHAR(40) ,@EndPoint VARCHAR(100), @Data VARCHAR(MAX),@SendEmailAdresserNJ VARCHAR(1),@SendTelefonNumreNJ VARCHAR(1) )");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("INSERT INTO [dbo].[DSForbrugLeverandoer]");
            sql.AppendLine("([Navn]");
            sql.AppendLine(",[Endpoint]");
            sql.AppendLine(",[Data]");
            sql.AppendLine(",[SendTelefonNumreNJ]");
            sql.AppendLine(",[SendEmailAdresserNJ])");
            sql.AppendLine("VALUES");
            sql.AppendLine("(@Navn");
            sql.AppendLine(",@EndPoint");
            sql.AppendLine(",@Data");
            sql.AppendLine(",@SendTelefonNumreNJ");
            sql.AppendLine(",@SendEmailAdresserNJ)");
            sql.AppendLine(" END");

            return sql.ToString();
        }

        /// <summary>
        /// Lists every supplier with no filter. The identity column comes back under the shorter
        /// alias Id, the same alias HentLeverandoerForAcRegnsabEjd uses.
        /// </summary>
        public string HentHentLeverandoerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version005");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentLeverandoerStoredProcedureName}] ");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("SELECT");
            sql.AppendLine("L.DSForbrugLeverandoerId AS Id");
            sql.AppendLine(",L.Navn");
            sql.AppendLine(",L.Endpoint");
            sql.AppendLine(",L.SupporterStraksAfregning");
            sql.AppendLine(",L.SendTelefonNumreNJ");
            sql.AppendLine(",L.SendEmailAdresserNJ");
            sql.AppendLine(",L.Data");
            sql.AppendLine("FROM DSForbrugLeverandoer L (NOLOCK)");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Lists the property's other accounts, newest RegnskabSlut first, and leaves out the given
        /// account itself. Under DESC, accounts with a NULL RegnskabSlut sort last.
        /// </summary>
        public string HentForrigeRegnskabAarSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.ForrigeRegnskabAarStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine(" @SelskabNr int");
            sql.AppendLine(",@EjendomNr int");
            sql.AppendLine(",@AcRegnskabEjdId int");
            sql.AppendLine(")");
            sql.AppendLine("");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT ");
            sql.AppendLine("Navn,");
            sql.AppendLine("ACRegnskabEjdId as RegnskabId ");
            sql.AppendLine("FROM AcRegnskabEjd (NOLOCK) ");
            sql.AppendLine("WHERE SelskabNr = @SelskabNr");
            sql.AppendLine("AND EjendomNr = @EjendomNr");
            sql.AppendLine("AND @AcRegnskabEjdId <> ACRegnskabEjdId");
            sql.AppendLine("ORDER BY RegnskabSlut DESC");
            sql.AppendLine("END");

            return sql.ToString();

        }
        
        /// <summary>
        /// Returns the code rows of KodeTabel 'opgorelsesmetode'. Other procedures look up the text
        /// of ACRegnskabEjd.OpgorelsesMetode by KodeId, so KodeId is the value callers store.
        /// </summary>
        public string HentOpgoerelsesMetodeSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpgoerelsesMetodeStoredProcedureName}]");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT ");
            sql.AppendLine("KodeTekst as Metode,");
            sql.AppendLine("KodeId");
            sql.AppendLine("FROM Kode (NOLOCK)");
            sql.AppendLine("WHERE KodeTabel = 'opgorelsesmetode'");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        /// <summary>
        /// Only charge types flagged AcontoJN = 'J' are returned, with the name aliased to Navn.
        /// </summary>
        public string HentOpkraevningTyperSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpkraevningTyperStoredProcedureName}] ");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT ");
            sql.AppendLine("OpkrTypeNavn as Navn,");
            sql.AppendLine("OpkrTypeNr ");
            sql.AppendLine("FROM OpkrType (NOLOCK) ");
            sql.AppendLine("WHERE AcontoJN = 'J'");
            sql.AppendLine("END");

            return sql.ToString();
        }

        public string HentTotalLejerForbrugSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version004");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.TotalLejerForbrugStoredProcedureName}] (@selskabNr int, @ejendomNr int, @regnskabType int, @regnskabStart datetime, @regnskabSlut datetime)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT ");
            sql.AppendLine("COALESCE(SUM(BelobAfregning),0) AS BelobAfregning ");
            sql.AppendLine("FROM DSForbrugAflaesning FA (NOLOCK)");
            // ForbrugsType holds a TagNum, so this join translates it into the KodeId that
            // @regnskabType carries. With the seeded codes, ForbrugsType 3 matches the
            // REGNSKABTYPE row with TagNum 3, and @regnskabType must then be that row's KodeId.
            sql.AppendLine("JOIN Kode K (NOLOCK) ON K.KodeTabel = 'REGNSKABTYPE' AND K.TagNum = FA.ForbrugsType ");
            sql.AppendLine("WHERE FA.SelskabNr = @selskabNr ");
            sql.AppendLine("AND FA.EjendomNr = @ejendomNr");
            sql.AppendLine("AND K.KodeId = @regnskabType ");
            sql.AppendLine("AND FA.PeriodeFra >= @regnskabStart ");
            sql.AppendLine("AND FA.Periodetil <= @regnskabSlut ");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// LIKE with no wildcard works as an equality test here. Every code in that table is
        /// returned, including the three seeded by OpretKodeId.
        /// </summary>
        public string HentRegnskabTyperSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.RegnskabTyperStoredProcedureName}]");
            sql.AppendLine(" AS ");
            sql.AppendLine(" BEGIN ");
            sql.AppendLine(" SELECT KodeId, KodeTekst ");
            sql.AppendLine(" FROM Kode (NOLOCK)");
            sql.AppendLine(" WHERE KodeTabel like 'Regnskabtype' ");
            sql.AppendLine(" END");

            return sql.ToString();
        }


        public string HentRegnskabLejereSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.RegnskabLejereStoredProcedureName}] (@selskabNr int, @ejendomNr int, @regnskabStart date, @regnskabSlut date)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT ");
            sql.AppendLine("SelskabNr,");
            sql.AppendLine("EjendomNr,");
            sql.AppendLine("LejemaalNr,");
            sql.AppendLine("LejerNr,");
            sql.AppendLine("LejerID ");
            sql.AppendLine("FROM Lejer (NOLOCK) ");
            sql.AppendLine("WHERE SelskabNr = @selskabNr");
            sql.AppendLine("AND EjendomNr = @ejendomNr");
            sql.AppendLine("AND COALESCE(FraflytFrigorDatoNy, FraflytFrigorDato, @regnskabStart) >= @regnskabStart");
            sql.AppendLine("AND IndflytDato <= @regnskabSlut");
            sql.AppendLine("ORDER BY SelskabNr, EjendomNr, LejemaalNr, LejerId");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Row-level companion to TotalLejerForbrug: same join and same fully-inside period filter,
        /// ordered by company, property, lease, tenant and period start. MeasurementsCount comes
        /// back as Enheder and StraksAfregningJN as StraksAfregning, so callers must bind by these
        /// aliases.
        /// </summary>
        public string HentRegnskabInfoSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version006");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.RegnskabInfoStoredProcedureName}] (@selskabNr int, @ejendomNr int, @regnskabType int, @regnskabStart datetime, @regnskabSlut datetime)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT ");
            sql.AppendLine("FA.SelskabNr,");
            sql.AppendLine("FA.EjendomNr,");
            sql.AppendLine("FA.LejemaalNr,");
            sql.AppendLine("FA.LejerNr, ");
            sql.AppendLine("FA.PeriodeFra, ");
            sql.AppendLine("FA.Periodetil, ");
            sql.AppendLine("FA.BelobAfregning, ");
            sql.AppendLine("FA.BelobBetalt, ");
            sql.AppendLine("FA.BelobForbrugt, ");
            sql.AppendLine("FA.MeasurementsCount AS Enheder, ");
            sql.AppendLine("FA.Korrektion, ");
            sql.AppendLine("FA.StraksAfregningJN as StraksAfregning, ");
            sql.AppendLine("FA.Status ");
            sql.AppendLine("FROM DSForbrugAflaesning FA (NOLOCK)");
            sql.AppendLine("JOIN Kode K ON K.KodeTabel = 'REGNSKABTYPE' AND K.TagNum = FA.ForbrugsType");
            sql.AppendLine("WHERE FA.SelskabNr = @selskabNr ");
            sql.AppendLine("AND FA.EjendomNr = @ejendomNr ");
            sql.AppendLine("AND K.KodeId = @regnskabType");
            sql.AppendLine("AND FA.PeriodeFra >= @regnskabStart ");
            sql.AppendLine("AND FA.Periodetil <= @regnskabSlut ");
            sql.AppendLine("ORDER BY FA.SelskabNr, FA.EjendomNr, FA.LejemaalNr, FA.LejerNr, FA.PeriodeFra ");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        public string HentRegnskabBeloberSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version005");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.RegnskabBeloberStoredProcedureName}] (@acRegnskabEjdId int, @hentForbrug int , @aarTilbage int)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN");
            sql.AppendLine("DECLARE @Ids table (id INT);");
            sql.AppendLine("DECLARE @ACRegnskabForrige INT; ");
            sql.AppendLine("DECLARE @Counter INT = 1; ");
            sql.AppendLine("");
            sql.AppendLine("SELECT @ACRegnskabForrige = ACRegnskabForrige FROM ACRegnskabEjd WHERE ACRegnskabEjdId = @ACRegnskabEjdId");
            sql.AppendLine("   INSERT INTO @Ids(id) VALUES (@ACRegnskabEjdId)");
            // Stops at the first account without a predecessor or once @Counter passes
            // @aarTilbage, whichever comes first.
            sql.AppendLine("WHILE(@ACRegnskabForrige IS NOT NULL AND @Counter <= @aarTilbage)");
            sql.AppendLine("BEGIN");
            sql.AppendLine("   ");
            sql.AppendLine("   INSERT INTO @Ids(id) VALUES (@ACRegnskabForrige)");
            sql.AppendLine("   DECLARE @Forrige int");
            sql.AppendLine("   SELECT @Forrige = ACRegnskabForrige FROM ACRegnskabEjd WHERE ACRegnskabEjdId = @ACRegnskabForrige");
            sql.AppendLine("   ");
            sql.AppendLine("   SET @ACRegnskabForrige  = @Forrige;     ");
            sql.AppendLine("   SET @Counter = @Counter + 1");
            sql.AppendLine("END");
            sql.AppendLine("");
            sql.AppendLine("IF (@hentForbrug = 0)");
            sql.AppendLine("	BEGIN");
            sql.AppendLine("		SELECT ");
            sql.AppendLine("		SUM(al.MeasurementsCount) AS ForbrugTaeller");
            sql.AppendLine("		,DATEFROMPARTS(DATEPART(YEAR, AL.PeriodeFra), DATEPART(MONTH, AL.PeriodeFra), 1) as PeriodeFra");
            sql.AppendLine("		FROM DSForbrugAflaesning AL (NOLOCK) ");
            sql.AppendLine("		JOIN DSForbrugKald K (NOLOCK) ON (AL.DSForbrugKaldId = K.DSForbrugKaldId)");
            // Readings are tied to the accounts through DSForbrugKald.ACRegnskabEjdId, not through
            // the reading's own company and property columns, so only readings logged under one of
            // the collected calls count.
            sql.AppendLine("		WHERE K.ACRegnskabEjdId IN (SELECT id FROM @Ids)");
            sql.AppendLine("		GROUP BY AL.PeriodeFra");
            sql.AppendLine("	END");
            sql.AppendLine("ELSE");
            sql.AppendLine("	BEGIN");
            sql.AppendLine("		SELECT ");
            sql.AppendLine("		SUM(al.BelobAfregning) AS BelobAfregning");
            sql.AppendLine("		,DATEFROMPARTS(DATEPART(YEAR, AL.PeriodeFra), DATEPART(MONTH, AL.PeriodeFra), 1) as PeriodeFra");
            sql.AppendLine("		FROM DSForbrugAflaesning AL (NOLOCK) ");
            sql.AppendLine("		JOIN DSForbrugKald K (NOLOCK) ON (AL.DSForbrugKaldId = K.DSForbrugKaldId)");
            sql.AppendLine("		WHERE K.ACRegnskabEjdId IN (SELECT id FROM @Ids)");
            sql.AppendLine("		GROUP BY AL.PeriodeFra");
            sql.AppendLine("	END");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        /// <summary>
        /// Lists properties still under administration (admstopdato NULL or not yet passed) that
        /// have at least one open account (afsluttetdato NULL). City and property type come from
        /// left joins, so a missing lookup gives NULL instead of dropping the property.
        /// EjendomStreng joins company and property number with a dash: 5 and 12 give '5-12'.
        /// EjendomImage is always NULL.
        /// </summary>
        public string HentEjendommeSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version007");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.EjendommeStoredProcedureName}] ");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("SELECT ");
            sql.AppendLine("EJ.SelskabNr");
            sql.AppendLine(",EJ.EjendomNr");
            sql.AppendLine(",EJ.EjendomNavn");
            sql.AppendLine(",EJ.Adresse1");
            sql.AppendLine(",EJ.Adresse2");
            sql.AppendLine(",EJ.PostNr");
            sql.AppendLine(",PS.ByNavn");
            sql.AppendLine(",K.KodeTekst AS  [EjendomType]");
            sql.AppendLine(",CONCAT(EJ.SelskabNr,'-',EJ.EjendomNr) AS EjendomStreng ");
            sql.AppendLine(",NULL AS EjendomImage");
            // FOR XML PATH('') concatenates ',' + Anlaegsnr over the property's open accounts that
            // have a type, and STUFF removes the first character. Example: values 10 and 20 give
            // ',10,20' and then '10,20'. DISTINCT drops repeated values, and a property with no
            // qualifying accounts gets NULL.
            sql.AppendLine(",STUFF((SELECT DISTINCT ',' + ac.Anlaegsnr FROM ACRegnskabEjd ac WHERE  AC.afsluttetdato IS NULL AND AC.RegnskabType IS NOT NULL AND AC.SelskabNr = EJ.SelskabNr AND AC.EjendomNr = EJ.EjendomNr FOR XML PATH('')), 1, 1, '') [AnlaegsNumre]");
            sql.AppendLine("FROM EJENDOM EJ (NOLOCK) ");
            sql.AppendLine("Left Join PostNr PS (NOLOCK) ON EJ.PostNr = PS.PostNr");
            sql.AppendLine("Left Join KODE   K  (NOLOCK) ON K.KodeTabel = 'EJENDOMTYPE' AND K.KodeId = EJ.EjendomType");
            sql.AppendLine("WHERE COALESCE(admstopdato, GETDATE()) >= GETDATE() ");
            sql.AppendLine("  AND EXISTS (SELECT 1 FROM acregnskabejd AC (NOLOCK) ");
            sql.AppendLine("              WHERE AC.selskabnr = EJ.selskabnr AND AC.ejendomnr = EJ.ejendomnr AND AC.afsluttetdato IS NULL)");
            sql.AppendLine("ORDER BY EJ.SelskabNr, EJ.EjendomNr");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Same columns as the Ejendomme procedure, but for one user. The path runs from the Bruger
        /// row found by initials, to its AdrFunk row under 'BRUGER', to every AdrFunk row with the
        /// same AdresseIdent under 'EJENDOM' and the requested function, and on to the properties
        /// those rows point to. It applies no administration-stop or open-account filter.
        /// </summary>
        public string HentMineEjendommeSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version006");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.MineEjendommeStoredProcedureName}] ");
            sql.AppendLine("(@Bruger VARCHAR(10), @Funktion INT)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("SELECT ");
            sql.AppendLine("EJ.SelskabNr");
            sql.AppendLine(",EJ.EjendomNr");
            sql.AppendLine(",EJ.EjendomNavn");
            sql.AppendLine(",EJ.Adresse1");
            sql.AppendLine(",EJ.Adresse2");
            sql.AppendLine(",EJ.PostNr");
            sql.AppendLine(",PS.ByNavn ");
            sql.AppendLine(",K.KodeTekst AS [EjendomType]");
            sql.AppendLine(",CONCAT(EJ.SelskabNr,'-',EJ.EjendomNr) AS EjendomStreng ");
            sql.AppendLine(",NULL AS EjendomImage");
            sql.AppendLine(",STUFF((SELECT DISTINCT ',' + ac.Anlaegsnr FROM ACRegnskabEjd ac WHERE AC.afsluttetdato IS NULL AND AC.RegnskabType IS NOT NULL AND AC.SelskabNr = EJ.SelskabNr AND AC.EjendomNr = EJ.EjendomNr FOR XML PATH('')), 1, 1, '') [AnlaegsNumre]");
            sql.AppendLine("FROM Bruger (NOLOCK) BR");
            sql.AppendLine("JOIN AdrFunk AF (NOLOCK)  ON (AF.Tabelnavn = 'BRUGER' AND AF.RecordID = BR.BrugerId)");
            sql.AppendLine("JOIN AdrFunk EAF (NOLOCK) ON (EAF.AdresseIdent = AF.AdresseIdent AND EAF.Tabelnavn = 'EJENDOM')");
            sql.AppendLine("JOIN Ejendom EJ (NOLOCK) ON  (EJ.EjendomID = EAF.RecordID)");
            sql.AppendLine("Left Join PostNr PS (NOLOCK) ON EJ.PostNr = PS.PostNr");
            sql.AppendLine("Left Join KODE   K  (NOLOCK) ON K.KodeTabel = 'EJENDOMTYPE' AND K.KodeId = EJ.EjendomType");
            sql.AppendLine("WHERE BrugerInit = @Bruger");
            sql.AppendLine("  AND EAF.Funktion = @Funktion");
            sql.AppendLine("ORDER BY EJ.SelskabNr, EJ.EjendomNr");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Returns the property's accounts with type code, supplier link, decision options,
        /// previous account name and the lowest-numbered linked building. Left joins keep accounts
        /// that have no supplier, and an account with several link rows appears once per link. The
        /// inner join on Kode drops accounts whose RegnskabType has no code row.
        /// </summary>
        public string HentRegnskaberFraEjendomSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version015");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.RegnskaberFraEjendomStoredProcedureName}] (@selskabNr int, @ejendomNr int, @aarTilbage int, @aktiveRegnskaber bit, @afsluttetRegnskaber bit)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT AC.ACRegnskabEjdId,AC.AfsluttetDato, AC.Navn, AC.Aar,AC.AfsluttetDato, AC.SelskabNr, AC.EjendomNr, E.EjendomId,AC.DefaultFilType,");
            sql.AppendLine("       K.KodeTekst AS RegnskabTypeKodeTekst, K.KodeId AS RegnskabTypeKodeId,K.TagNum AS RegnskabTypeKodeTagNum,  ");
            sql.AppendLine("       AC.OpkrTypeNr as OpkraevningsType, AC.RegnskabStart, AC.RegnskabSlut, AC.ACRegnskabForrige AS ForrigeRegnskabId, AC.ForretningsGang,");
            sql.AppendLine("       L.DSForbrugLeverandoerId AS LeverandoerId,L.Navn AS LeverandoerNavn, L.Navn AS LeverandoerNavn, L.KendeTegn AS KendeTegn, AC.OpgorelsesMetode as OpgorelsesMetode,\r\n(SELECT TOP 1 KodeTekst FROM Kode (NOLOCK) WHERE KodeId = AC.OpgorelsesMetode) AS OpgorelsesMetodeTekst ,AC.Anlaegsnr,");
            sql.AppendLine("       LR.GodkendtDato AS RegnskabGodkendtDato, LR.SendtDato as RegnskabSendtDato, LR.ModtagetDato AS RegnskabModtagetDato,\r\n                             LR.BenytStraksafregningJN,LR.SpoergBrugerJN,LR.DefaultJaJN,LR.AutoOpretNyAcontoPeriodeJN,");
            sql.AppendLine("       (SELECT TOP 1 Navn FROM ACRegnskabEjd AC2 (NOLOCK) WHERE AC2.ACRegnskabEjdId = AC.ACRegnskabForrige) AS ForrigeRegnskabNavn,");
            // Both building subqueries order by BygningNr and take the first row, so BygningNr and
            // BygningId always describe the same building, or are both NULL when none is linked.
            sql.AppendLine("               (Select Top 1 B.BygningNr from AcRegnskabEjdBygning ACB (NOLOCK) JOIN Bygning B (NOLOCK) on B.BygningID = ACB.BygningId");
            sql.AppendLine("        Where ACB.AcRegnskabEjdId = AC.AcRegnskabEjdId Order By B.BygningNr ) as BygningNr,");
            sql.AppendLine("       (Select Top 1 B.BygningId from AcRegnskabEjdBygning ACB (NOLOCK) JOIN Bygning B (NOLOCK) on B.BygningID = ACB.BygningId");
            sql.AppendLine("                Where ACB.AcRegnskabEjdId = AC.AcRegnskabEjdId Order By B.BygningNr ) as BygningId");
            sql.AppendLine("");
            sql.AppendLine("FROM ACRegnskabEjd AS AC (NOLOCK) ");
            sql.AppendLine("JOIN Ejendom E (NOLOCK) on E.SelskabNr = AC.SelskabNr AND E.EjendomNr = AC.EjendomNr ");
            sql.AppendLine("JOIN Kode K (NOLOCk) ON K.KodeId = AC.RegnskabType ");
            sql.AppendLine("LEFT JOIN DSForbrugLeverandoerACRegnskabEjd LR (NOLOCK) ON (LR.AcRegnskabEjdId = AC.ACRegnskabEjdId)");
            sql.AppendLine("LEFT JOIN DSForbrugLeverandoer L (NOLOCK) ON (L.DSForbrugLeverandoerId = LR.DSForbrugLeverandoerId)");
            sql.AppendLine("");
            sql.AppendLine("WHERE AC.SelskabNr = @selskabNr AND AC.EjendomNr = @ejendomNr ");
            // RegnskabStart must fall within the last @aarTilbage years counted from now. A NULL
            // start counts as now and always passes. Example: with @aarTilbage 2, an account that
            // started three years ago is dropped.
            sql.AppendLine("AND COALESCE(AC.RegnskabStart, GetDate()) >= DATEADD(Year, -@aarTilbage, GetDate()) ");
            sql.AppendLine("AND (");
            // Each flag admits only its own kind of account. @aktiveRegnskaber 1 admits accounts
            // without AfsluttetDato and @afsluttetRegnskaber 1 admits those with one; both set to
            // 1 admits all of them, and both set to 0 returns no rows.
            sql.AppendLine("(1 =  CASE @aktiveRegnskaber WHEN 1 THEN ");
            sql.AppendLine("               CASE WHEN AfsluttetDAto IS NULL THEN 1 ELSE 0 END");
            sql.AppendLine("      ELSE 0 ");
            sql.AppendLine("      END)");
            sql.AppendLine("OR");
            sql.AppendLine("(1 =  CASE @afsluttetRegnskaber when 1 THEN ");
            sql.AppendLine("             CASE WHEN AfsluttetDato IS NOT NULL THEN 1 ELSE 0 END ");
            sql.AppendLine("       ELSE 0 ");
            sql.AppendLine("       END)");
            sql.AppendLine(")");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        /// <summary>
        /// Inserts one status row inside a transaction, with Oprettet taken from the column
        /// default. Unlike the other insert procedures, it returns no result set.
        /// </summary>
        public string HentOpretDsForbrugStatusSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpretDsForbrugStatusStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine(" @DSForbrugKaldId dbo.[RecordID] ");
            sql.AppendLine(",@ACRegnskabEjdId dbo.[RecordID]                                          ");
            sql.AppendLine(",@KorselID dbo.[KorselID]");
            sql.AppendLine(",@SelskabNr dbo.[SelskabNr]                                         ");
            sql.AppendLine(",@EjendomNr dbo.[EjendomNr]                                         ");
            sql.AppendLine(",@PeriodeFra DATETIME");
            sql.AppendLine(",@PeriodeTil DATETIME");
            sql.AppendLine(",@AntalRecords INT");
            sql.AppendLine(",@Bemaerkning dbo.[Memo]  ");
            sql.AppendLine(",@Niveau INT");
            sql.AppendLine(")");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("BEGIN TRY");
            sql.AppendLine(" BEGIN Transaction");
            sql.AppendLine("");
            sql.AppendLine("  INSERT INTO [dbo].[DSForbrugStatus]");
            sql.AppendLine("           ([DSForbrugKaldId]");
            sql.AppendLine("           ,[ACRegnskabEjdId]");
            sql.AppendLine("           ,[KorselID]");
            sql.AppendLine("           ,[SelskabNr]");
            sql.AppendLine("           ,[EjendomNr]");
            sql.AppendLine("           ,[PeriodeFra]");
            sql.AppendLine("           ,[PeriodeTil]");
            sql.AppendLine("           ,[AntalRecords]");
            sql.AppendLine("           ,[Bemaerkning]");
            sql.AppendLine("           ,[Niveau])");
            sql.AppendLine("     VALUES");
            sql.AppendLine("           (@DSForbrugKaldId");
            sql.AppendLine("           ,@ACRegnskabEjdId");
            sql.AppendLine("           ,@KorselID");
            sql.AppendLine("           ,@SelskabNr");
            sql.AppendLine("           ,@EjendomNr");
            sql.AppendLine("           ,@PeriodeFra");
            sql.AppendLine("           ,@PeriodeTil");
            sql.AppendLine("           ,@AntalRecords");
            sql.AppendLine("           ,@Bemaerkning");
            sql.AppendLine("           ,@Niveau)");
            sql.AppendLine("");
            sql.AppendLine(" COMMIT TRANSACTION");
            sql.AppendLine("END TRY");
            sql.AppendLine("");
            sql.AppendLine("BEGIN CATCH");
            sql.AppendLine("  ROLLBACK TRANSACTION");
            sql.AppendLine("END CATCH");
            sql.AppendLine("");
            sql.AppendLine("END");
            return sql.ToString();
        }

        /// <summary>
        /// Returns status rows for the properties reached from a user's initials through the two
        /// AdrFunk joins, filtered by function and by minimum Niveau. A property with several
        /// status rows gives one row each.
        /// </summary>
        public string HentHentStatusForMineEjendommeSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentStatusForMineEjendommeStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine("@Bruger VARCHAR(10)");
            sql.AppendLine(",@Funktion INT");
            sql.AppendLine(",@Niveau INT = 0");
            sql.AppendLine(")");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("SELECT");
            sql.AppendLine("  DS.SelskabNr");
            sql.AppendLine("  ,DS.EjendomNr");
            sql.AppendLine("  ,(SELECT TOP 1 AC.Navn FROM ACRegnskabEjd AC (NOLOCK) WHERE AC.ACRegnskabEjdId = DS.ACRegnskabEjdId) AS RegnskabNavn");
            sql.AppendLine("  ,DS.PeriodeFra");
            sql.AppendLine("  ,DS.Periodetil");
            sql.AppendLine("  ,DS.AntalRecords");
            sql.AppendLine("  ,DS.Bemaerkning");
            sql.AppendLine("  ,CAST(DS.Niveau as varchar(10)) AS Niveau");
            sql.AppendLine("  ,DS.Oprettet");
            sql.AppendLine("FROM Bruger BR (NOLOCK)");
            sql.AppendLine("JOIN AdrFunk AF (NOLOCK)  ON (AF.Tabelnavn = 'BRUGER' AND AF.RecordID = BR.BrugerId)");
            sql.AppendLine("JOIN AdrFunk EAF (NOLOCK) ON (EAF.AdresseIdent = AF.AdresseIdent AND EAF.Tabelnavn = 'EJENDOM')");
            sql.AppendLine("JOIN Ejendom EJ (NOLOCK) ON  (EJ.EjendomID = EAF.RecordID)");
            sql.AppendLine("JOIN DSForbrugStatus DS (NOLOCK) ON (DS.SelskabNr = EJ.SelskabNr AND DS.EjendomNr = EJ.EjendomNr)");
            sql.AppendLine("WHERE BR.BrugerInit = @Bruger");
            sql.AppendLine("AND EAF.Funktion = @Funktion");
            sql.AppendLine("AND DS.Niveau >= @Niveau");
            sql.AppendLine("END");
            return sql.ToString();
        }
        
        /// <summary>
        /// Returns the remark and level of the newest status row for an account, or an empty result
        /// when the account has none.
        /// </summary>
        public string HentHentSenesteStatusForRegnskabSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentSenesteStatusForRegnskabStoredProcedureName}] ( @ACRegnskabEjdId INTEGER )");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("SELECT TOP 1");
            sql.AppendLine("Bemaerkning");
            sql.AppendLine(",Niveau");
            sql.AppendLine("FROM dsforbrugstatus (NOLOCK)");
            sql.AppendLine("WHERE ACRegnskabEjdId = @AcRegnskabEjdId");
            sql.AppendLine("ORDER BY Oprettet DESC");
            sql.AppendLine("");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        /// <summary>
        /// Sets AfsluttetDato to now for one account, but only if its RegnskabSlut is already in
        /// the past and the account is not yet closed. The result is a single FejlTekst column:
        /// NULL on success, the fixed Danish message when the precondition fails, or the SQL error
        /// text when the update fails.
        /// </summary>
        public string HentAfslutAcRegnskabEjdSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.AfslutAcRegnskabEjdStoredProcedureName}]");
            sql.AppendLine("(@ACRegnskabEjdId INT)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("DECLARE @FejlTekst VARCHAR(MAX);");
            sql.AppendLine("");
            sql.AppendLine("IF NOT EXISTS(SELECT 0 FROM ACRegnskabEjd AC (NOLOCK) WHERE ACRegnskabEjdId = @ACRegnskabEjdId ");
            sql.AppendLine("                            AND AC.RegnskabSlut < GetDate()");
            sql.AppendLine("                            AND AC.AfsluttetDato IS NULL )");
            sql.AppendLine("  BEGIN");
            sql.AppendLine("    SET @FejlTekst = 'Regnskab må kun stoppes hvis slutdato er før dd, og det ikke tidligere er stoppet';");
            sql.AppendLine("  END");
            sql.AppendLine("");
            sql.AppendLine("  IF @FejlTekst IS NULL");
            sql.AppendLine("  BEGIN");
            sql.AppendLine("  -- Regnskab må kun stoppes hvis slutdato er før dd, og det ikke tidligere er stoppet");
            sql.AppendLine("  BEGIN TRY");
            sql.AppendLine("    BEGIN Transaction");
            sql.AppendLine("      Update AC ");
            sql.AppendLine("      Set AfsluttetDato = GetDate() ");
            sql.AppendLine("      FROM ACRegnskabEjd AC ");
            sql.AppendLine("      WHERE ACRegnskabEjdId = @ACRegnskabEjdId ");
            // The update repeats the conditions of the precheck, so a row that changed between the
            // check and the update is simply not touched.
            sql.AppendLine("        AND AC.RegnskabSlut < GetDate() ");
            sql.AppendLine("        AND AC.AfsluttetDato IS NULL ");
            sql.AppendLine("");
            sql.AppendLine("    COMMIT TRANSACTION   ");
            sql.AppendLine("  END TRY");
            sql.AppendLine("");
            sql.AppendLine("  BEGIN CATCH");
            sql.AppendLine("    SET @FejlTekst = ERROR_MESSAGE()");
            sql.AppendLine("    ROLLBACK TRANSACTION");
            sql.AppendLine("  END CATCH");
            sql.AppendLine("  END");
            sql.AppendLine("  SELECT @FejlTekst as FejlTekst");
            sql.AppendLine("END");

            return sql.ToString();
        }

        public string HentHentRegnskabStatusSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version020");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentRegnskabStatusStoredProcedureName}]");
            sql.AppendLine("( ");
            sql.AppendLine("@VisOpsaetningUdfyldt INTEGER  = 0");
            sql.AppendLine(")");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("IF (@VisOpsaetningUdfyldt = 0)");
            sql.AppendLine("BEGIN");
            sql.AppendLine("");
            sql.AppendLine("	SELECT ");
            sql.AppendLine("	 0 AS DsForbrugLeverandoerAcRegnskabEjdId");
            sql.AppendLine("	,NULL AS LeverandoerNavn");
            sql.AppendLine("	,NULL AS DsForbrugLeverandoerId");
            sql.AppendLine("	,AC.AcRegnskabEjdId");
            sql.AppendLine("	,AC.SelskabNr");
            sql.AppendLine("	,AC.EjendomNr");
            sql.AppendLine("	,AC.RegnskabDato");
            sql.AppendLine("	,(SELECT EjendomId FROM Ejendom E(NOLOCK) WHERE AC.SelskabNr = E.SelskabNr AND AC.EjendomNr = E.EjendomNr) AS EjendomId");
            sql.AppendLine("	,CONCAT(AC.SelskabNr,'-',AC.EjendomNr) AS EjendomStreng");
            sql.AppendLine("	,AC.Navn AS RegnskabNavn");
            sql.AppendLine("	,AC.ForretningsGang");
            sql.AppendLine("	,AC.DefaultFilType");
            sql.AppendLine("	,AC.OpkrTypeNr");
            sql.AppendLine("	,(SELECT TOP 1 KodeTekst FROM Kode (NOLOCK) WHERE KodeId = ac.OpgorelsesMetode) AS OpgorelsesMetode");
            sql.AppendLine("	,NULL AS RegnskabStatus");
            sql.AppendLine("	,NULL AS ForrStatId");
            sql.AppendLine("	,NULL AS BelobBetalt");
            sql.AppendLine("	,NULL AS BelobForbrugt");
            sql.AppendLine("	,NULL AS GodkendtDato");
            sql.AppendLine("	,NULL AS GodkendtAf");
            sql.AppendLine("	,NULL AS SendtDato");
            sql.AppendLine("	,NULL AS ModtagetDato");
            sql.AppendLine("	,NULL AS OensketDatoForModtagelseAfAfregning");
            sql.AppendLine("	,NULL AS AlleRelevanteRegnskabsInformationerVedlagt");
            sql.AppendLine("	,NULL AS AfregningModtaget");
            sql.AppendLine("	,AC.Anlaegsnr AS AnlaegsNr");
            sql.AppendLine("	,NULL AS BruttoRegnskabJN");
            sql.AppendLine("	FROM ACRegnskabEjd AC (NOLOCK)");
            sql.AppendLine("	WHERE 1=1");
            // An account counts as unconfigured exactly when no link row references its id; a link
            // row without a supplier still counts as configuration.
            sql.AppendLine("	AND AC.ACRegnskabEjdId NOT IN (SELECT E.AcRegnskabEjdId FROM DSForbrugLeverandoerACRegnskabEjd (NOLOCK) E)");
            sql.AppendLine("	AND AC.RegnskabSlut < dbo.fn_ValdafenGetDate()");
            sql.AppendLine("	AND AC.AfsluttetDato is NULL");
            sql.AppendLine("");
            sql.AppendLine("END");
            sql.AppendLine("ELSE");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("SELECT ");
            sql.AppendLine("	DS.DSForbrugLeverandoerACRegnskabEjdId AS DsForbrugLeverandoerAcRegnskabEjdId");
            sql.AppendLine("	,(SELECT Navn FROM DSForbrugLeverandoer (NOLOCK) WHERE DSForbrugLeverandoerId = DS.DSForbrugLeverandoerId) AS LeverandoerNavn");
            sql.AppendLine("	,DS.DSForbrugLeverandoerId AS DsForbrugLeverandoerId");
            sql.AppendLine("	,DS.AcRegnskabEjdId");
            sql.AppendLine("	,AC.SelskabNr");
            sql.AppendLine("	,AC.EjendomNr");
            sql.AppendLine("	,AC.RegnskabDato");
            sql.AppendLine("	,(SELECT EjendomId FROM Ejendom E(NOLOCK) WHERE AC.SelskabNr = E.SelskabNr AND AC.EjendomNr = E.EjendomNr) AS EjendomId");
            sql.AppendLine("	,CONCAT(AC.SelskabNr,'-',AC.EjendomNr) AS EjendomStreng");
            sql.AppendLine("	,AC.Navn AS RegnskabNavn");
            sql.AppendLine("	,(SELECT TOP 1 KodeTekst FROM Kode (NOLOCK) WHERE KodeId = AC.OpgorelsesMetode) AS OpgorelsesMetode");
            sql.AppendLine("	,DS.ACRegnskabStatus AS RegnskabStatus");
            sql.AppendLine("	,DS.ForrStatId");
            sql.AppendLine("	,DS.BelobBetalt");
            sql.AppendLine("	,DS.BelobForbrugt");
            sql.AppendLine("	,DS.GodkendtDato");
            sql.AppendLine("	,DS.GodkendtAf");
            sql.AppendLine("	,DS.SendtDato");
            sql.AppendLine("	,DS.ModtagetDato");
            sql.AppendLine("	,DS.AfregningModtaget");
            sql.AppendLine("	,L.KendeTegn");
            sql.AppendLine("	,AC.ForretningsGang");
            sql.AppendLine("	,AC.DefaultFilType");
            sql.AppendLine("	,AC.OpkrTypeNr");
            sql.AppendLine("	,DS.OensketDatoForModtagelseAfAfregning");
            sql.AppendLine("	,DS.AlleRelevanteRegnskabsInformationerVedlagt");
            sql.AppendLine("	,AC.Anlaegsnr AS AnlaegsNr");
            sql.AppendLine("	,DS.BruttoRegnskabJN AS BruttoRegnskabJN");
            sql.AppendLine("	FROM DSForbrugLeverandoerACRegnskabEjd (NOLOCK) DS");
            sql.AppendLine("	JOIN ACRegnskabEjd AC (NOLOCK) ON (AC.ACRegnskabEjdId = DS.AcRegnskabEjdId)");
            // Inner join on the supplier, so a link row whose DSForbrugLeverandoerId matches no
            // supplier is left out of this branch.
            sql.AppendLine("	JOIN DSForbrugLeverandoer L (NOLOCK) ON (L.DSForbrugLeverandoerId = DS.DSForbrugLeverandoerId)");
            sql.AppendLine("	WHERE 1=1");
            sql.AppendLine("	AND AC.RegnskabSlut < dbo.fn_ValdafenGetDate()");
            sql.AppendLine("	AND AC.AfsluttetDato is NULL");
            sql.AppendLine("END");
            sql.AppendLine("END");
            return sql.ToString();
        }

        /// <summary>
        /// Same two modes as HentRegnskabStatus, limited to accounts of the properties reached from
        /// the user's initials through AdrFunk. In mode 0 the function filter sits in the join
        /// condition and in the other mode it sits in WHERE; for inner joins both placements give
        /// the same rows.
        /// </summary>
        public string HentHentMineRegnskaberSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version020");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentMineRegnskaberStoredProcedureName}] ");
            sql.AppendLine("(@Bruger VARCHAR(10), @Funktion INT,@VisOpsaetningUdfyldt INTEGER  = 0)");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("IF (@VisOpsaetningUdfyldt = 0)");
            sql.AppendLine("BEGIN");
            sql.AppendLine("SELECT ");
            sql.AppendLine("	 0 AS DsForbrugLeverandoerAcRegnskabEjdId");
            sql.AppendLine("	,NULL AS LeverandoerNavn");
            sql.AppendLine("	,NULL AS DsForbrugLeverandoerId");
            sql.AppendLine("	,AC.AcRegnskabEjdId");
            sql.AppendLine("	,AC.SelskabNr");
            sql.AppendLine("	,AC.EjendomNr");
            sql.AppendLine("	,AC.RegnskabDato");
            sql.AppendLine("	,EJ.EjendomID AS EjendomId");
            sql.AppendLine("	,CONCAT(AC.SelskabNr,'-',AC.EjendomNr) AS EjendomStreng");
            sql.AppendLine("	,AC.Navn AS RegnskabNavn");
            sql.AppendLine("	,AC.DefaultFilType");
            sql.AppendLine("	,AC.OpkrTypeNr");
            sql.AppendLine("	,(SELECT TOP 1 KodeTekst FROM Kode (NOLOCK) WHERE KodeId = ac.OpgorelsesMetode) AS OpgorelsesMetode");
            sql.AppendLine("	,NULL AS RegnskabStatus");
            sql.AppendLine("	,NULL AS ForrStatId");
            sql.AppendLine("	,NULL AS BelobBetalt");
            sql.AppendLine("	,NULL AS BelobForbrugt");
            sql.AppendLine("	,NULL AS GodkendtDato");
            sql.AppendLine("	,NULL AS GodkendtAf");
            sql.AppendLine("	,NULL AS SendtDato");
            sql.AppendLine("	,NULL AS ModtagetDato");
            sql.AppendLine("	,NULL AS AfregningModtaget");
            sql.AppendLine("	,NULL AS KendeTegn");
            sql.AppendLine("	,NULL AS OensketDatoForModtagelseAfAfregning");
            sql.AppendLine("	,NULL AS AlleRelevanteRegnskabsInformationerVedlagt");
            sql.AppendLine("	,AC.Anlaegsnr AS AnlaegsNr");
            sql.AppendLine("	,NULL AS BruttoRegnskabJN");
            sql.AppendLine("FROM Bruger (NOLOCK) BR");
            sql.AppendLine("JOIN AdrFunk AF (NOLOCK)  ON (AF.Tabelnavn = 'BRUGER' AND AF.RecordID = BR.BrugerId)");
            sql.AppendLine("JOIN AdrFunk EAF (NOLOCK) ON (EAF.AdresseIdent = AF.AdresseIdent AND EAF.Tabelnavn = 'EJENDOM' AND EAF.Funktion = @Funktion)");
            sql.AppendLine("JOIN Ejendom EJ (NOLOCK) ON  (EJ.EjendomID = EAF.RecordID)");
            sql.AppendLine("JOIN ACRegnskabEjd AC (NOLOCK) ON (AC.SelskabNr = EJ.SelskabNr AND AC.EjendomNr = EJ.EjendomNr  )");
            sql.AppendLine("WHERE BrugerInit = @Bruger");
            sql.AppendLine("AND AC.ACRegnskabEjdId NOT IN (SELECT E.AcRegnskabEjdId FROM DSForbrugLeverandoerACRegnskabEjd (NOLOCK) E)");
            sql.AppendLine("AND AC.RegnskabSlut < dbo.fn_ValdafenGetDate()");
            sql.AppendLine("AND AC.AfsluttetDato is NULL");
            sql.AppendLine("");
            sql.AppendLine("END");
            sql.AppendLine("ELSE");
            sql.AppendLine("BEGIN");
            sql.AppendLine("SELECT ");
            sql.AppendLine("LR.DSForbrugLeverandoerACRegnskabEjdId AS DsForbrugLeverandoerAcRegnskabEjdId");
            sql.AppendLine(",(SELECT Navn FROM DSForbrugLeverandoer (NOLOCK) WHERE DSForbrugLeverandoerId = LR.DSForbrugLeverandoerId) AS LeverandoerNavn");
            sql.AppendLine(",LR.DSForbrugLeverandoerId AS DsForbrugLeverandoerId");
            sql.AppendLine(",LR.AcRegnskabEjdId");
            sql.AppendLine(",AC.SelskabNr");
            sql.AppendLine(",AC.EjendomNr");
            sql.AppendLine(",AC.RegnskabDato");
            sql.AppendLine(",(SELECT TOP 1 KodeTekst FROM Kode (NOLOCK) WHERE KodeId = ac.OpgorelsesMetode) AS OpgorelsesMetode");
            sql.AppendLine(",EJ.EjendomID AS EjendomId");
            sql.AppendLine("	,CONCAT(AC.SelskabNr,'-',AC.EjendomNr) AS EjendomStreng");
            sql.AppendLine(",AC.Navn AS RegnskabNavn");
            sql.AppendLine(",LR.ACRegnskabStatus AS RegnskabStatus");
            sql.AppendLine(",LR.ForrStatId");
            sql.AppendLine(",LR.BelobBetalt");
            sql.AppendLine(",LR.BelobForbrugt");
            sql.AppendLine(",LR.GodkendtDato");
            sql.AppendLine(",LR.GodkendtAf");
            sql.AppendLine(",LR.SendtDato");
            sql.AppendLine(",LR.ModtagetDato");
            sql.AppendLine(",LR.AfregningModtaget");
            sql.AppendLine(",L.KendeTegn");
            sql.AppendLine(",AC.DefaultFilType");
            sql.AppendLine(",AC.OpkrTypeNr");
            sql.AppendLine(",LR.OensketDatoForModtagelseAfAfregning");
            sql.AppendLine(",LR.AlleRelevanteRegnskabsInformationerVedlagt");
            sql.AppendLine("	,AC.Anlaegsnr AS AnlaegsNr");
            sql.AppendLine("	,LR.BruttoRegnskabJN AS BruttoRegnskabJN");
            sql.AppendLine("FROM Bruger (NOLOCK) BR");
            sql.AppendLine("JOIN AdrFunk AF (NOLOCK)  ON (AF.Tabelnavn = 'BRUGER' AND AF.RecordID = BR.BrugerId)");
            sql.AppendLine("JOIN AdrFunk EAF (NOLOCK) ON (EAF.AdresseIdent = AF.AdresseIdent AND EAF.Tabelnavn = 'EJENDOM')");
            sql.AppendLine("JOIN Ejendom EJ (NOLOCK) ON  (EJ.EjendomID = EAF.RecordID)");
            sql.AppendLine("JOIN ACRegnskabEjd AC (NOLOCK) ON (AC.SelskabNr = EJ.SelskabNr AND AC.EjendomNr = EJ.EjendomNr)");
            sql.AppendLine("JOIN DSForbrugLeverandoerACRegnskabEjd LR (nolock) on (LR.AcRegnskabEjdId = AC.ACRegnskabEjdId)");
            sql.AppendLine("JOIN DSForbrugLeverandoer L (NOLOCK) ON (L.DSForbrugLeverandoerId = LR.DSForbrugLeverandoerId)");
            sql.AppendLine("WHERE BrugerInit = @Bruger");
            sql.AppendLine("AND EAF.Funktion = @Funktion");
            sql.AppendLine("AND AC.RegnskabSlut < dbo.fn_ValdafenGetDate()");
            sql.AppendLine("AND AC.AfsluttetDato is NULL");
            sql.AppendLine("END");
            sql.AppendLine("");
            sql.AppendLine("END");
            return sql.ToString();
        }


        /// <summary>
        /// Upserts the supplier link for an account. If link rows exist, it sets the supplier and
        /// four J/N options on every one of them; otherwise it inserts a single new row, where
        /// BruttoRegnskabJN takes its column default. The account id is returned in both cases.
        /// </summary>
        public string HentAktiverRegnskabSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.AktiverRegnskabStoredProcedureName}] ");
            sql.AppendLine("(");
            sql.AppendLine("  @ACRegnskabEjdId int");
            sql.AppendLine(", @DSForbrugLeverandoerId INT");
            sql.AppendLine(", @AutoOpretNyAcontoPeriodeJN JaNej");
            sql.AppendLine(", @BenytStraksafregningJN JaNej");
            sql.AppendLine(", @SpoergBrugerJN JaNej");
            sql.AppendLine(", @DefaultJaJN JaNej");
            sql.AppendLine(")");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("IF EXISTS (SELECT * FROM [DSForbrugLeverandoerACRegnskabEjd] (NOLOCK) WHERE AcRegnskabEjdId = @ACRegnskabEjdId) ");
            sql.AppendLine("BEGIN");
            sql.AppendLine("  UPDATE [DSForbrugLeverandoerACRegnskabEjd]");
            sql.AppendLine("  SET [DSForbrugLeverandoerId] = @DSForbrugLeverandoerId,");
            sql.AppendLine("  AutoOpretNyAcontoPeriodeJN = @AutoOpretNyAcontoPeriodeJN,");
            sql.AppendLine("  BenytStraksafregningJN = @BenytStraksafregningJN,");
            sql.AppendLine("  SpoergBrugerJN = @SpoergBrugerJN,");
            sql.AppendLine("  DefaultJaJN = @DefaultJaJN");
            sql.AppendLine("  WHERE AcRegnskabEjdId = @ACRegnskabEjdId");
            sql.AppendLine("END");
            sql.AppendLine("ELSE");
            sql.AppendLine("BEGIN");
            sql.AppendLine("    INSERT INTO [dbo].[DSForbrugLeverandoerACRegnskabEjd] ([DSForbrugLeverandoerId],[AcRegnskabEjdId],[AutoOpretNyAcontoPeriodeJN],BenytStraksafregningJN,SpoergBrugerJN,DefaultJaJN)");
            sql.AppendLine("  VALUES (@DSForbrugLeverandoerId,@ACRegnskabEjdId, @AutoOpretNyAcontoPeriodeJN,@BenytStraksafregningJN,@SpoergBrugerJN,@DefaultJaJN)");
            sql.AppendLine("END");
            sql.AppendLine("");
            sql.AppendLine("SELECT @ACRegnskabEjdId as ACRegnskabEjdId");
            sql.AppendLine("END");

            return sql.ToString();
        }
        
        public string HentOpretNytAcRegnskabEjdSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version004");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpretNytAcRegnskabEjdStoredProcedureName}] ");
            sql.AppendLine("( @GlAcId INT, @NyAcId Int)");
            sql.AppendLine("AS");
            sql.AppendLine("BEGIN");
            sql.AppendLine("");
            sql.AppendLine("");
            sql.AppendLine("declare @aktuel_Navn varchar(100) = (select navn from ACRegnskabEjd where ACRegnskabEjdId = @GlAcId)");
            sql.AppendLine("declare @aktuel_regnskabstart datetime = (select RegnskabStart from ACRegnskabEjd where ACRegnskabEjdId = @GlAcId)");
            sql.AppendLine("declare @aktuel_regnskabslut datetime = (select RegnskabSlut from ACRegnskabEjd where ACRegnskabEjdId = @GlAcId)");
            // A NULL Aar falls back to the year of RegnskabStart, so later steps always have a
            // year to rewrite.
            sql.AppendLine("declare @aktuel_aar varchar(200) = (select coalesce(aar, datepart(YEAR, RegnskabStart)) from ACRegnskabEjd where ACRegnskabEjdId = @GlAcId)");
            sql.AppendLine("");
            sql.AppendLine("declare @ny_navn varchar(100) = @aktuel_navn");
            sql.AppendLine("declare @ny_regnskabstart datetime = (select DateAdd(DAY, 1, RegnskabSlut) from ACRegnskabEjd where ACRegnskabEjdId = @GlAcId)");
            sql.AppendLine("declare @ny_regnskabslut datetime = (select DateAdd(YEAR, 1, RegnskabSlut) from ACRegnskabEjd where ACRegnskabEjdId = @GlAcId)");
            sql.AppendLine("declare @ny_aar varchar(200)");
            sql.AppendLine("");
            sql.AppendLine("declare @aktuel_startaar varchar(10) = datepart(YEAR, @aktuel_regnskabstart), ");
            sql.AppendLine("        @aktuel_slutaar varchar(10)  = datepart(YEAR, @aktuel_regnskabslut) ");
            sql.AppendLine("declare @ny_startaar varchar(10)     = datepart(YEAR, @ny_regnskabstart), ");
            sql.AppendLine("        @ny_slutaar varchar(10)      = datepart(YEAR, @ny_regnskabslut) ");
            sql.AppendLine("declare @aktuel_startaarK varchar(2) = right(@aktuel_startaar,2) ");
            sql.AppendLine("declare @aktuel_slutaarK varchar(2)  = right(@aktuel_slutaar,2) ");
            sql.AppendLine("declare @ny_startaarK varchar(2)     = right(@ny_startaar,2) ");
            sql.AppendLine("declare @ny_slutaarK varchar(2)      = right(@ny_slutaar,2) ");
            sql.AppendLine("");
            // Years in the name are rewritten only when the year actually moved. If the old period
            // ended in year Y and the new one ends in Y+1, both the two-digit and four-digit forms
            // of Y are replaced by those of Y+1, and the same is then done for the start year. A
            // name containing no year is copied unchanged.
            sql.AppendLine("if (@ny_slutaar <> @aktuel_slutaar) select @ny_Navn = REPLACE(@ny_navn, @aktuel_slutaarK, @ny_slutaarK)--22-> 23 ");
            sql.AppendLine("if (@ny_slutaar <> @aktuel_slutaar) select @ny_Navn = REPLACE(@ny_navn, @aktuel_slutaar, @ny_slutaar)--2022-> 2023 ");
            sql.AppendLine("if (@ny_startaar <> @aktuel_startaar) select @ny_Navn = REPLACE(@ny_navn, @aktuel_startaarK, @ny_startaarK)--21-> 22");
            sql.AppendLine("if (@ny_startaar <> @aktuel_startaar) select @ny_Navn = REPLACE(@ny_navn, @aktuel_startaar, @ny_startaar)--2021-> 2022");
            sql.AppendLine("");
            // Covers the empty-string case that the earlier COALESCE lets through, so Aar gets the
            // start year in that case too before the same replacements run on it.
            sql.AppendLine("if (coalesce(@aktuel_aar,'') = '') select @aktuel_aar = @aktuel_startaar ");
            sql.AppendLine("");
            sql.AppendLine("select @ny_aar = @aktuel_aar");
            sql.AppendLine("if (@ny_slutaar <> @aktuel_slutaar) select @ny_aar = REPLACE(@ny_aar, @aktuel_slutaarK, @ny_slutaarK)--22-> 23");
            sql.AppendLine("if (@ny_slutaar <> @aktuel_slutaar) select @ny_aar = REPLACE(@ny_aar, @aktuel_slutaar, @ny_slutaar)--2022-> 2023");
            sql.AppendLine("if (@ny_startaar <> @aktuel_startaar) select @ny_aar = REPLACE(@ny_aar, @aktuel_startaarK, @ny_startaarK)--21-> 22");
            sql.AppendLine("if (@ny_startaar <> @aktuel_startaar) select @ny_aar = REPLACE(@ny_aar, @aktuel_startaar, @ny_startaar)--2021-> 2022");
            sql.AppendLine("");
            sql.AppendLine("        /* Opret nyt AC Regnskab */");
            sql.AppendLine("        INSERT INTO AcRegnskabEjd (SelskabNr, EjendomNr,               ");
            sql.AppendLine("                   ForretningsGang, OpkrTypeNr, OpgorelsesMetode, Navn,");
            sql.AppendLine("                   Aar, RegnskabStart, RegnskabSlut, EfterbetalingDato,       ");
            sql.AppendLine("                   TilbagebetalingDato, DefaultFilType, FordelingstypeIUdskAcRegnskab, ");
            sql.AppendLine("                   UnderregnskabJN, HovedRegnskabOpkrTypeNr,       ");
            sql.AppendLine("                   TekstOverfortTilHovedRgn, TekstOverfortFraUnderRgn, ");
            sql.AppendLine("                   AcRegnskabEjdId, RegnskabDato,");
            sql.AppendLine("                   BelobBetalt, BelobForbrugt, BelobTilbagebetaling, BelobEfterbetaling,");
            sql.AppendLine("                   AcRegnskabForrige,");
            sql.AppendLine("                   GraddageJan, GraddageFeb, GraddageMar, GraddageApr, GraddageMaj, GraddageJun, ");
            sql.AppendLine("                   GraddageJul, GraddageAug, GraddageSep, GraddageOkt, GraddageNov, GraddageDec, ");
            sql.AppendLine("                   FordelingsTal, FinAfregningKonto, FinUdlejerAndelKonto, FinMomsKonto, ");
            sql.AppendLine("                   FinNulstillingKonto, MomsMetode, NulstillingMetode, FinSelskabNr, ");
            sql.AppendLine("                   UdlejerLejemaal, AnlaegsNr, Dimension, RegnskabType, AcontoEfterForbrugNJ, ");
            sql.AppendLine("                   FjernaflaestMaalereJN, FinSelskabNrFraflytterGebyr, FinArtFraflytterGebyr, ");
            sql.AppendLine("                   FinArtFraflytGebyrModKto, UnderregnBrevIdent  )               ");
            sql.AppendLine("        Select  SelskabNr, EjendomNr, ForretningsGang, OpkrTypeNr, OpgorelsesMetode, @Ny_Navn, ");
            sql.AppendLine("                @ny_aar [Aar],");
            sql.AppendLine("                @ny_regnskabstart [RegnskabStart], @ny_RegnskabSlut [RegnskabSlut],");
            sql.AppendLine("                DateAdd(YEAR, 1, EfterbetalingDato), DateAdd(YEAR, 1, TilbagebetalingDato),");
            sql.AppendLine("                DefaultFilType, FordelingstypeIUdskAcRegnskab, UnderregnskabJN, HovedRegnskabOpkrTypeNr, ");
            sql.AppendLine("                TekstOverfortTilHovedRgn, TekstOverfortFraUnderRgn, @NyAcId, null, 0,0,0,0,");
            sql.AppendLine("                @GlAcId,");
            sql.AppendLine("                GraddageJan, GraddageFeb, GraddageMar, GraddageApr, GraddageMaj, GraddageJun, ");
            sql.AppendLine("                GraddageJul, GraddageAug, GraddageSep, GraddageOkt, GraddageNov, GraddageDec, ");
            sql.AppendLine("                FordelingsTal, FinAfregningKonto, FinUdlejerAndelKonto, FinMomsKonto, ");
            sql.AppendLine("                FinNulstillingKonto, MomsMetode, NulstillingMetode, FinSelskabNr, ");
            sql.AppendLine("                UdlejerLejemaal, AnlaegsNr, Dimension, RegnskabType, AcontoEfterForbrugNJ, ");
            sql.AppendLine("                FjernaflaestMaalereJN, FinSelskabNrFraflytterGebyr, FinArtFraflytterGebyr, ");
            sql.AppendLine("                FinArtFraflytGebyrModKto, UnderregnBrevIdent  ");
            // An unknown @GlAcId makes this SELECT empty, so no account is inserted. The later
            // steps still run and simply find nothing to copy.
            sql.AppendLine("        From ACRegnskabEjd Where ACRegnskabEjdId = @GlAcId");
            sql.AppendLine("");
            sql.AppendLine("                        /* Kopier tilhørende bygninger */");
            // Building links are copied across, skipping any that @NyAcId already has, so running
            // the procedure again with the same ids adds no duplicates.
            sql.AppendLine("        INSERT INTO AcRegnskabEjdBygning (AcRegnskabEjdId, BygningId) ");
            sql.AppendLine("        SELECT @NyAcId, BygningId ");
            sql.AppendLine("        FROM   AcRegnskabEjdBygning B (NOLOCK) ");
            sql.AppendLine("        WHERE  AcRegnskabEjdId = @GlAcId ");
            sql.AppendLine("          AND NOT EXISTS (SELECT * ");
            sql.AppendLine("                          FROM  AcRegnskabEjdBygning (NOLOCK) ");
            sql.AppendLine("                          WHERE BygningId = B.BygningId ");
            sql.AppendLine("                            AND AcRegnskabEjdId = @NyAcId)");
            sql.AppendLine("        ");
            sql.AppendLine("                        /* Opdater værdier på nyt regnskab */");
            // Sets the zeroed amounts and copied settings again after the insert. It is also the
            // only step that copies DimensionNr, which the INSERT column list does not include.
            sql.AppendLine("        update Ny");
            sql.AppendLine("        set    BelobBetalt              = 0, BelobForbrugt            = 0,");
            sql.AppendLine("               BelobTilbagebetaling     = 0, BelobEfterbetaling       = 0,");
            sql.AppendLine("               RegnskabDato             = NULL, ");
            sql.AppendLine("               Ny.GraddageJan = GL.GraddageJan, Ny.GraddageFeb = GL.GraddageFeb, ");
            sql.AppendLine("               Ny.GraddageMar = GL.GraddageMar, Ny.GraddageApr = GL.GraddageApr, ");
            sql.AppendLine("               Ny.GraddageMaj = GL.GraddageMaj, Ny.GraddageJun = GL.GraddageJun, ");
            sql.AppendLine("               Ny.GraddageJul = GL.GraddageJul, Ny.GraddageAug = GL.GraddageAug, ");
            sql.AppendLine("               Ny.GraddageSep = GL.GraddageSep, Ny.GraddageOkt = GL.GraddageOkt, ");
            sql.AppendLine("               Ny.GraddageNov = GL.GraddageNov, Ny.GraddageDec = GL.GraddageDec, ");
            sql.AppendLine("               Ny.FordelingsTal                 = Gl.FordelingsTal,              ");
            sql.AppendLine("               Ny.FinAfregningKonto             = Gl.FinAfregningKonto,          ");
            sql.AppendLine("               Ny.FinUdlejerAndelKonto          = Gl.FinUdlejerAndelKonto,       ");
            sql.AppendLine("               Ny.FinMomsKonto                  = Gl.FinMomsKonto,               ");
            sql.AppendLine("               Ny.FinNulstillingKonto           = Gl.FinNulstillingKonto,        ");
            sql.AppendLine("               Ny.MomsMetode                    = Gl.MomsMetode,                 ");
            sql.AppendLine("               Ny.NulstillingMetode             = Gl.NulstillingMetode,          ");
            sql.AppendLine("               Ny.FinSelskabNr                  = Gl.FinSelskabNr,               ");
            sql.AppendLine("               Ny.UdlejerLejemaal               = Gl.UdlejerLejemaal,            ");
            sql.AppendLine("               Ny.AnlaegsNr                     = Gl.AnlaegsNr,                  ");
            sql.AppendLine("               Ny.Dimension                     = Gl.Dimension,                  ");
            sql.AppendLine("               Ny.DimensionNr                   = Gl.DimensionNr,                ");
            sql.AppendLine("               Ny.RegnskabType                  = Gl.RegnskabType,               ");
            sql.AppendLine("               Ny.AcontoEfterForbrugNJ          = Gl.AcontoEfterForbrugNJ,       ");
            sql.AppendLine("               Ny.FjernaflaestMaalereJN         = Gl.FjernaflaestMaalereJN,      ");
            sql.AppendLine("               Ny.FinSelskabNrFraflytterGebyr   = Gl.FinSelskabNrFraflytterGebyr,");
            sql.AppendLine("               Ny.FinArtFraflytterGebyr         = Gl.FinArtFraflytterGebyr,      ");
            sql.AppendLine("               Ny.FinArtFraflytGebyrModKto      = Gl.FinArtFraflytGebyrModKto,   ");
            sql.AppendLine("               Ny.UnderregnBrevIdent            = Gl.UnderregnBrevIdent          ");
            sql.AppendLine("");
            // A comma join with both ids fixed in WHERE pairs exactly one old row with one new
            // row, so at most one account is updated.
            sql.AppendLine("        From   acRegnskabEjd GL, acRegnskabEjd NY                         ");
            sql.AppendLine("        Where  GL.acRegnskabejdId = @GlAcId");
            sql.AppendLine("          and  Ny.AcRegnskabEjdId = @NyAcId");
            sql.AppendLine("");
            sql.AppendLine("END    ");

            return sql.ToString();
        }

        /// <summary>
        /// Carries a supplier link over from the previous account. It looks up the TagNum of the
        /// Kode row behind each account's RegnskabType, for both the account and its predecessor.
        /// When both are above 0 and the account has no link yet, it copies the predecessor's link
        /// rows with their supplier ids. No predecessor, no code row, or an existing link leaves
        /// everything as it is.
        /// </summary>
        public string HentOpretAcRegnskabEjdSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version003");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.OpretAcRegnskabEjdStoredProcedureName}] ");
            sql.AppendLine("    	@ACRegnskabEjdId int");
            sql.AppendLine("	AS");
            sql.AppendLine("    BEGIN");
            sql.AppendLine("	  Declare @OldID Int = (select ACRegnskabForrige from ACRegnskabEjd (NOLOCK) Where ACRegnskabEjdId = @ACRegnskabEjdId)");
            sql.AppendLine("	  Declare @OldType Int = (");
            sql.AppendLine("	            Select Coalesce(K.TagNum, 0) From Kode K (NOLOCK) ");
            sql.AppendLine("  			    Join ACRegnskabEjd AC (NOLOCK) on AC.ACRegnskabEjdId = @OldID and AC.RegnskabType = K.KodeId");
            sql.AppendLine("			  )");
            sql.AppendLine("	  Declare @NyType Int = (");
            sql.AppendLine("	            Select Coalesce(K.TagNum, 0) From Kode K (NOLOCK) ");
            sql.AppendLine("  			    Join ACRegnskabEjd AC (NOLOCK) on AC.ACRegnskabEjdId = @ACRegnskabEjdId and AC.RegnskabType = K.KodeId");
            sql.AppendLine("			  )");
            sql.AppendLine("      Declare @LevAnt Int = (select COUNT(*) from DSForbrugLeverandoerACRegnskabEjd (NOLOCK) Where ACRegnskabEjdId = @ACRegnskabEjdId)");
            sql.AppendLine("	  ");
            // @OldType and @NyType stay NULL when no code row is found, and NULL > 0 is not true,
            // so the copy is skipped in that case as well.
            sql.AppendLine("	  IF (@OldType > 0 AND @NyType > 0 AND @LevAnt = 0)");
            sql.AppendLine("	  BEGIN");
            sql.AppendLine("	    /* Regnskabet samt forrige års regnskab er til ForbrugsConnect, ");
            sql.AppendLine("		   og der er ikke tilknyttet en leverandør = Nyt Regnskab */ ");
            sql.AppendLine("	    Insert into DSForbrugLeverandoerACRegnskabEjd (DSForbrugLeverandoerId, AcRegnskabEjdId)");
            sql.AppendLine("		Select DSForbrugLeverandoerId, @ACRegnskabEjdId");
            sql.AppendLine("		From DSForbrugLeverandoerACRegnskabEjd");
            sql.AppendLine("		Where AcRegnskabEjdId = @OldID");
            sql.AppendLine("	  END");
            sql.AppendLine("");
            sql.AppendLine("	END");
            return sql.ToString();
        }

        /// <summary>
        /// Removes an account's supplier link rows together with their expense rows. The expenses
        /// go first because they are found by joining to the link rows; deleting the links first
        /// would leave the expense rows with nothing to join to.
        /// </summary>
        public string HentSletAcRegnskabEjdSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version002");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.SletAcRegnskabEjdStoredProcedureName}] ");
            sql.AppendLine("(  ");
            sql.AppendLine("@ACRegnskabEjdId int");
            sql.AppendLine(")");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("  DELETE Udg FROM DSForbrugLeverandoerACRegnskabEjdUdgifter Udg ");
            sql.AppendLine("  JOIN DSForbrugLeverandoerACRegnskabEjd Ejd ON Ejd.DSForbrugLeverandoerACRegnskabEjdId = Udg.DSForbrugLeverandoerACRegnskabEjdId");
            sql.AppendLine("  Where Ejd.AcRegnskabEjdId = @ACRegnskabEjdId");
            sql.AppendLine("  ");
            sql.AppendLine("  DELETE FROM DSForbrugLeverandoerACRegnskabEjd Where AcRegnskabEjdId = @ACRegnskabEjdId");
            sql.AppendLine("");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Lists tenant references for one supplier and property whose DriftStatus is 'Nej' or
        /// 'Ignore', named from the tenant's current address. The AdrFunk match needs the FUNKTION
        /// code of KodeTabelGruppe 3 and a validity window covering today, where a NULL FraDato or
        /// TilDato counts as open; the Adresse match uses the same window. The left joins keep a
        /// tenant with no current address, and Navn is then NULL.
        /// </summary>
        public string HentHentForbrugsStederSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version003");
            sql.AppendLine($"CREATE PROCEDURE [dbo].[{DbName.HentForbrugsStederStoredProcedureName}] ");
            sql.AppendLine("(  ");
            sql.AppendLine("@DSForbrugLeverandoerId int,");
            sql.AppendLine("@SelskabNr int,");
            sql.AppendLine("@EjendomNr int");
            sql.AppendLine(")");
            sql.AppendLine("AS ");
            sql.AppendLine("BEGIN ");
            sql.AppendLine("");
            sql.AppendLine("SELECT");
            sql.AppendLine("der.DSForbrugEksternReferenceId AS DsForbrugEksternReferenceId");
            sql.AppendLine(",der.SelskabNr");
            sql.AppendLine(",der.EjendomNr");
            sql.AppendLine(",der.LejemaalNr");
            sql.AppendLine(",der.LejerNr");
            sql.AppendLine(",AD.SogeNavn AS Navn");
            sql.AppendLine("FROM dbo.DSForbrugEksternReference der (NOLOCK)");
            sql.AppendLine("LEFT JOIN dbo.AdrFunk AF (NOLOCK) ON (AF.RecordID = der.RecordID ");
            sql.AppendLine("\t\t\t\t\t\t\t\t\tAND AF.Tabelnavn = 'LEJER' ");
            sql.AppendLine("\t\t\t\t\t\t\t\t\tAND AF.Funktion = (SELECT TOP 1 K.KodeId FROM Kode K (NOLOCK) WHERE K.KodeTabel = 'FUNKTION' AND K.KodeTabelGruppe = 3) ");
            sql.AppendLine("\t\t\t\t\t\t\t\t\tAND COALESCE(AF.FraDato, dbo.fn_ValdafenGetDate()) <= dbo.fn_ValdafenGetDate() ");
            sql.AppendLine("\t\t\t\t\t\t\t\t\tAND COALESCE(AF.TilDato, dbo.fn_ValdafenGetDate()) >= dbo.fn_ValdafenGetDate())");
            sql.AppendLine("LEFT JOIN dbo.Adresse AD (NOLOCK) ON ( AF.AdresseIdent = AD.AdresseIdent ");
            sql.AppendLine("\t\t\t\t\t\t\t\t\tAND COALESCE(AD.FraDato, dbo.fn_ValdafenGetDate()) <= dbo.fn_ValdafenGetDate() ");
            sql.AppendLine("\t\t\t\t\t\t\t\t\tAND COALESCE(AD.TilDato, dbo.fn_ValdafenGetDate()) >= dbo.fn_ValdafenGetDate() )");
            sql.AppendLine("WHERE der.DSForbrugLeverandoerId = @DSForbrugLeverandoerId");
            sql.AppendLine("AND der.SelskabNr = @SelskabNr");
            sql.AppendLine("AND der.EjendomNr = @EjendomNr");
            sql.AppendLine("AND ((der.DriftStatus = 'Nej') OR (der.DriftStatus = 'Ignore'))");
            sql.AppendLine("AND der.Tabelnavn = 'LEJER'");
            sql.AppendLine("Order By der.SelskabNr, der.EjendomNr, der.LejemaalNr, der.LejerNr");
            sql.AppendLine("");
            sql.AppendLine("END");

            return sql.ToString();
        }

        /// <summary>
        /// Update-only trigger on Ejendom. For each property row present in both inserted and
        /// deleted, it marks that property's EJENDOM reference with OpdateringsType 'U', but only
        /// while the type is still NULL, so a pending 'I' or 'D' is not overwritten. SET NOCOUNT ON
        /// keeps the trigger's own row counts out of the caller's results.
        /// </summary>
        public string EjendomTriggerSql()
        {
            var sql = new StringBuilder();
            // The version constant is both the first line of the script and the value
            // CreateTriggers checks against, so the two cannot drift apart.
            sql.AppendLine(DbName.EjendomTriggerVersion);
            sql.AppendLine($"CREATE TRIGGER [dbo].[{DbName.EjendomTriggerName}] ON[dbo].[Ejendom]");
            sql.AppendLine("FOR UPDATE AS");
            sql.AppendLine("SET NOCOUNT ON");
            sql.AppendLine("");
            sql.AppendLine("DECLARE @TabelNavn VARCHAR(50) = 'EJENDOM'");
            sql.AppendLine("-- Inserted ignoreres, ny ejendom kræver oprettelse af nye regnskaber og dermed ikke interessant");
            sql.AppendLine("-- Deleted ignoreres, man kan ikke slette en ejendom, når der er tilhørende regnskaber");
            sql.AppendLine("");
            sql.AppendLine("--UPDATE");
            sql.AppendLine("\t Update XRef Set OpdateringsType = 'U'");
            sql.AppendLine("\t From DSForbrugEksternReference XRef");
            sql.AppendLine("\t Where Tabelnavn = @TabelNavn ");
            sql.AppendLine("\t and OpdateringsType IS NULL");
            sql.AppendLine("\t and RecordId IN ");
            sql.AppendLine("\t (Select Ins.EjendomID From Inserted Ins JOIN Deleted Del ON (Ins.EjendomID = Del.EjendomID))");
            sql.AppendLine("");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// Keeps lease references in step with Lejemaal. A new lease gets a LEJEMAAL reference
        /// copied from its property's EJENDOM reference (company, property, building and supplier)
        /// with OpdateringsType 'I'. A removed lease is marked 'D', and an updated lease is marked
        /// 'U'. Rows found in both inserted and deleted are updates, rows only in inserted are
        /// inserts, and rows only in deleted are deletes.
        /// </summary>
        public string LejemaalTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.LejemaalTriggerVersion);
            sql.AppendLine($"      CREATE TRIGGER[dbo].[{DbName.LejemaalTriggerName}] ON[dbo].[Lejemaal]");
            sql.AppendLine("      FOR INSERT, UPDATE, DELETE AS");
            sql.AppendLine("      SET NOCOUNT ON");
            sql.AppendLine("");
            sql.AppendLine("      DECLARE @TabelNavn VARCHAR(50) = 'LEJEMAAL'");
            sql.AppendLine("");
            sql.AppendLine("      --INSERT");
            sql.AppendLine("         INSERT INTO DSForbrugEksternReference(SelskabNr, EjendomNr, BygningId, Tabelnavn, RecordId, Oprettet, DriftStatus, OpdateringsType, DSForbrugLeverandoerId)");
            sql.AppendLine("         SELECT XRef.SelskabNr, XRef.EjendomNr, XRef.BygningId, @TabelNavn, Ins.LejemaalID, GETDATE(), NULL, 'I', XRef.DSForbrugLeverandoerId");
            sql.AppendLine("         FROM Inserted Ins");
            sql.AppendLine("         JOIN Ejendom      E(NOLOCK) on E.SelskabNr = Ins.SelskabNr and E.EjendomNr = Ins.EjendomNr");
            sql.AppendLine("         LEFT JOIN Bygning B(NOLOCK) on B.SelskabNr = INS.SelskabNr and B.EjendomNr = INS.EjendomNr and B.BygningNr = INS.BygningNr");
            // The EJENDOM reference is picked by a BygningId equal to what the min-building
            // function returns for the lease's building. A lease without a building row passes
            // NULL, the function returns NULL, and since NULL = NULL is not true no reference
            // matches and no row is inserted.
            sql.AppendLine("         JOIN DSForbrugEksternReference XRef(NOLOCK) on XRef.Tabelnavn = 'EJENDOM' and XRef.RecordId = E.EjendomID and XRef.BygningId = dbo.DSForbrug_GetMinBygningId(B.BygningId)");
            sql.AppendLine("         WHERE 1 = 1");
            sql.AppendLine("           AND NOT EXISTS(SELECT * FROM Deleted Del WHERE Ins.LejemaalID = Del.LejemaalID)");
            sql.AppendLine("");
            sql.AppendLine("      --DELETE");
            sql.AppendLine("         Update XRef Set OpdateringsType = 'D'");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("         Where Tabelnavn = @TabelNavn and RecordId IN(Select Del.LejemaalID FROM Deleted DEL");
            sql.AppendLine("         WHERE NOT EXISTS(SELECT * FROM Inserted Ins WHERE Ins.LejemaalID = Del.LejemaalID))");
            sql.AppendLine("");
            sql.AppendLine("      --UPDATE");
            sql.AppendLine("         Update XRef Set OpdateringsType = 'U'");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("         Where Tabelnavn = @TabelNavn");
            // LEFT(COALESCE(type, 'W'), 1) = 'W' admits NULL and any value starting with W, while
            // 'I', 'U' and 'D' stay as they are.
            sql.AppendLine("           and LEFT(Coalesce(OpdateringsType, 'W'),1) = 'W'-- = Null eller W");
            sql.AppendLine("           and RecordId IN");
            sql.AppendLine("           (Select Ins.LejemaalID From Inserted Ins JOIN Deleted Del ON(Ins.LejemaalID = Del.LejemaalID))");
            sql.AppendLine("");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// Same I/D/U scheme as the lease trigger, one level down. A new tenant gets a LEJER
        /// reference copied from its lease's LEJEMAAL reference, a deleted tenant is marked 'D',
        /// and an update is marked 'U' only when the column test below passes.
        /// </summary>
        public string LejerTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.LejerTriggerVersion);
            sql.AppendLine($"CREATE TRIGGER[dbo].[{DbName.LejerTriggerName}] ON[dbo].[Lejer]");
            sql.AppendLine("FOR INSERT, UPDATE, DELETE AS");
            sql.AppendLine("  SET NOCOUNT ON");
            sql.AppendLine("");
            sql.AppendLine("DECLARE @TabelNavn VARCHAR(50) = 'LEJER'");
            sql.AppendLine("");
            sql.AppendLine("  --INSERT");
            sql.AppendLine("  INSERT INTO DSForbrugEksternReference(SelskabNr, EjendomNr, BygningId, Tabelnavn, RecordId, Oprettet, DriftStatus, OpdateringsType, DSForbrugLeverandoerId)");
            sql.AppendLine("");
            sql.AppendLine("SELECT XRef.SelskabNr, XRef.EjendomNr, XRef.BygningId, @TabelNavn, Ins.LejerID, GETDATE(), null, 'I', XRef.DSForbrugLeverandoerId");
            sql.AppendLine("  FROM Inserted Ins");
            sql.AppendLine("");
            sql.AppendLine("JOIN Lejemaal LM(NOLOCK) on LM.SelskabNr = Ins.SelskabNr and LM.EjendomNr = Ins.EjendomNr and LM.LejemaalNr = Ins.LejemaalNr");
            sql.AppendLine("");
            sql.AppendLine("JOIN DSForbrugEksternReference XRef(NOLOCK) on XRef.Tabelnavn = 'LEJEMAAL' and XRef.RecordId = LM.LejemaalId");
            sql.AppendLine("");
            sql.AppendLine("WHERE NOT EXISTS(SELECT* FROM Deleted Del WHERE Ins.LejerID = Del.LejerID)");
            sql.AppendLine("");
            sql.AppendLine("  --DELETE");
            sql.AppendLine("  Update XRef Set OpdateringsType = 'D'");
            sql.AppendLine("");
            sql.AppendLine("From DSForbrugEksternReference XRef");
            sql.AppendLine("Where Tabelnavn = @TabelNavn and RecordId IN(Select Del.LejerID FROM Deleted DEL");
            sql.AppendLine("");
            sql.AppendLine("WHERE NOT EXISTS(SELECT * FROM Inserted Ins WHERE Ins.LejerID = Del.LejerID))");
            sql.AppendLine("");
            sql.AppendLine("--UPDATE");
            sql.AppendLine("Update XRef Set OpdateringsType = 'U'");
            sql.AppendLine("");
            sql.AppendLine("From DSForbrugEksternReference XRef");
            sql.AppendLine("Where Tabelnavn = @TabelNavn");
            sql.AppendLine("");
            sql.AppendLine("and LEFT(Coalesce(OpdateringsType, 'W'),1) = 'W'-- = Null eller W");
            sql.AppendLine("");
            sql.AppendLine("and RecordId IN");
            sql.AppendLine("  (Select Ins.LejerID From Inserted Ins");
            sql.AppendLine("");
            sql.AppendLine("JOIN Deleted Del ON(Ins.LejerID = Del.LejerID)");
            sql.AppendLine("");
            // UPDATE(column) tells whether the statement assigned that column, not whether the
            // value changed. If Identtaeller or BoligberegnetTilDato was assigned, the row is
            // marked only when status, move-in, move-out or sublet dates were assigned as well; if
            // neither was assigned, any update marks it. Example: a statement that sets only
            // BoligberegnetTilDato leaves the reference alone.
            sql.AppendLine("WHERE((UPDATE(Identtaeller) OR UPDATE(BoligberegnetTilDato))  AND");
            sql.AppendLine("  (UPDATE(LejerStatus) OR UPDATE(IndflytDato) OR UPDATE(FraflytFrigorDatoNy) OR UPDATE(FremlejeFraDato) OR UPDATE(FremlejeTilDatoNy)))");
            sql.AppendLine("");
            sql.AppendLine("OR(NOT UPDATE(Identtaeller) AND NOT UPDATE(BoligberegnetTilDato))");
            sql.AppendLine("  )");
            sql.AppendLine("");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// Sets OpdaterFordelingstalJN to 'J' on the LEJEMAAL references of every lease that has a
        /// Fordelingstal row inserted, updated or deleted. Leases are matched by company, property
        /// and lease number, then joined to the reference by LejemaalID.
        /// </summary>
        public string FordelingstalTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.FordelingstalTriggerVersion);
            sql.AppendLine($"      CREATE TRIGGER[dbo].[{DbName.FordelingstalTriggerName}] ON[dbo].[Fordelingstal]");
            sql.AppendLine("      FOR INSERT, UPDATE, DELETE AS");
            sql.AppendLine("      SET NOCOUNT ON");
            sql.AppendLine("");
            // The variable holds 'LEJEMAAL' because the rows being flagged are lease references,
            // even though the trigger sits on Fordelingstal.
            sql.AppendLine("      DECLARE @TabelNavn VARCHAR(50) = 'LEJEMAAL'");
            sql.AppendLine("");
            sql.AppendLine("      --INSERT / UPDATE");
            sql.AppendLine("");
            sql.AppendLine("         Update XRef Set OpdaterFordelingstalJN = 'J'");
            sql.AppendLine("");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("         JOIN Lejemaal LM(NOLOCK) on LM.LejemaalID = XRef.RecordId and XRef.Tabelnavn = @TabelNavn");
            sql.AppendLine("");
            sql.AppendLine("         JOIN Inserted Ins on Ins.SelskabNr = LM.SelskabNr and Ins.EjendomNr = LM.EjendomNr and Ins.LejemaalNr = LM.LejemaalNr");
            sql.AppendLine("");
            sql.AppendLine("      --DELETE");
            sql.AppendLine("         Update XRef Set OpdaterFordelingstalJN = 'J'");
            sql.AppendLine("");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("         JOIN Lejemaal LM(NOLOCK) on LM.LejemaalID = XRef.RecordId and XRef.Tabelnavn = @TabelNavn");
            sql.AppendLine("");
            sql.AppendLine("         JOIN Deleted Del on Del.SelskabNr = LM.SelskabNr and Del.EjendomNr = LM.EjendomNr and Del.LejemaalNr = LM.LejemaalNr");
            sql.AppendLine("");
            // Only deletions whose FordelingstalId is absent from inserted are handled here;
            // updates are already covered by the first statement.
            sql.AppendLine("         WHERE NOT EXISTS(SELECT * FROM Inserted Ins WHERE Ins.FordelingstalId = Del.FordelingstalId)");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// Marks a tenant's LEJER reference 'U' when an AdrFunk row under Tabelnavn 'LEJER' with
        /// the FUNKTION code of KodeTabelGruppe 3 is added, changed or removed for that tenant, and
        /// only while the reference's type is still NULL.
        /// </summary>
        public string AdrfunkTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.AdrFunkTriggerVersion);
            sql.AppendLine($"      CREATE TRIGGER[dbo].[{DbName.AdrFunkTriggerName}] ON [dbo].[AdrFunk]");
            sql.AppendLine("      FOR INSERT, UPDATE, DELETE AS");
            sql.AppendLine("      SET NOCOUNT ON");
            sql.AppendLine("");
            sql.AppendLine("      DECLARE @TabelNavn VARCHAR(50) = 'LEJER'");
            sql.AppendLine("");
            sql.AppendLine("      --INSERT / UPDATE");
            sql.AppendLine("");
            sql.AppendLine("         Update XRef Set OpdateringsType = 'U'");
            sql.AppendLine("");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("         JOIN Lejer L(NOLOCK) on L.LejerID = XRef.RecordId and XRef.Tabelnavn = @TabelNavn");
            sql.AppendLine("");
            sql.AppendLine("         JOIN Inserted Ins on Ins.Tabelnavn = @TabelNavn and Ins.RecordID = L.LejerID");
            sql.AppendLine("");
            // HentForbrugsSteder uses the same FUNKTION code lookup, so the trigger reacts to
            // exactly the address role that the listing displays.
            sql.AppendLine("          and Ins.Funktion = (Select Top 1 KodeId From Kode K(NOLOCK) where KodeTabel = 'FUNKTION' and KodeTabelGruppe = 3)");
            sql.AppendLine("      \t Where XRef.OpdateringsType IS NULL");
            sql.AppendLine("");
            sql.AppendLine("      --DELETE");
            sql.AppendLine("         Update XRef Set OpdateringsType = 'U'");
            sql.AppendLine("");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("         JOIN Lejer L(NOLOCK) on L.LejerID = XRef.RecordId and XRef.Tabelnavn = @TabelNavn");
            sql.AppendLine("");
            sql.AppendLine("         JOIN Deleted Del on Del.Tabelnavn = @TabelNavn and Del.RecordID = L.LejerID");
            sql.AppendLine("");
            sql.AppendLine("          and Del.Funktion = (Select Top 1 KodeId From Kode K(NOLOCK) where KodeTabel = 'FUNKTION' and KodeTabelGruppe = 3)");
            // Deletions matter only when the AdrFunkId is absent from inserted, so an update is
            // handled once, by the first statement.
            sql.AppendLine("      \t WHERE NOT EXISTS(SELECT * FROM Inserted Ins WHERE Ins.AdrFunkId = Del.AdrFunkId)");
            sql.AppendLine("");
            sql.AppendLine("         AND XRef.OpdateringsType IS NULL");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// Reaches tenants through AdrFunk. When an Adresse row changes, every tenant whose AdrFunk
        /// row with the group-3 function points at that AdresseIdent gets its LEJER reference
        /// marked 'U', again only while the type is NULL. A deleted address counts only when its
        /// AdresseId is absent from inserted.
        /// </summary>
        public string AdresseTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.AdresseTriggerVersion);
            sql.AppendLine($"    CREATE TRIGGER[dbo].[{DbName.AdresseTriggerName}] ON [dbo].[Adresse]");
            sql.AppendLine("      FOR INSERT, UPDATE, DELETE AS");
            sql.AppendLine("      SET NOCOUNT ON");
            sql.AppendLine("");
            sql.AppendLine("      DECLARE @TabelNavn VARCHAR(50) = 'LEJER'");
            sql.AppendLine("");
            sql.AppendLine("      --INSERT / UPDATE");
            sql.AppendLine("");
            sql.AppendLine("         Update XRef Set OpdateringsType = 'U'");
            sql.AppendLine("");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("         JOIN Lejer L(NOLOCK) on L.LejerID = XRef.RecordId and XRef.Tabelnavn = @TabelNavn");
            sql.AppendLine("");
            sql.AppendLine("         JOIN AdrFunk AF(NOLOCK) ON AF.Tabelnavn = @TabelNavn and AF.RecordID = L.LejerID");
            sql.AppendLine("");
            sql.AppendLine("          and AF.Funktion = (Select Top 1 KodeId From Kode K(NOLOCK) where KodeTabel = 'FUNKTION' and KodeTabelGruppe = 3)");
            sql.AppendLine("      \t JOIN Inserted Ins on Ins.AdresseIdent = AF.AdresseIdent");
            sql.AppendLine("");
            sql.AppendLine("         Where XRef.OpdateringsType IS NULL");
            sql.AppendLine("");
            sql.AppendLine("      --DELETE");
            sql.AppendLine("         Update XRef Set OpdateringsType = 'U'");
            sql.AppendLine("");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("         JOIN Lejer L(NOLOCK) on L.LejerID = XRef.RecordId and XRef.Tabelnavn = @TabelNavn");
            sql.AppendLine("");
            sql.AppendLine("         JOIN AdrFunk AF(NOLOCK) ON AF.Tabelnavn = @TabelNavn and AF.RecordID = L.LejerID");
            sql.AppendLine("");
            sql.AppendLine("          and AF.Funktion = (Select Top 1 KodeId From Kode K(NOLOCK) where KodeTabel = 'FUNKTION' and KodeTabelGruppe = 3)");
            sql.AppendLine("      \t JOIN Deleted Del on Del.AdresseIdent = AF.AdresseIdent");
            sql.AppendLine("");
            sql.AppendLine("         WHERE NOT EXISTS(SELECT * FROM Inserted Ins WHERE Ins.AdresseId = Del.AdresseId)");
            sql.AppendLine("");
            sql.AppendLine("         AND XRef.OpdateringsType IS NULL");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// Fills in LejemaalNr, and for tenants also LejerNr, on newly inserted reference rows by
        /// looking up the record named by RecordId. The Lejemaal and Lejer triggers insert
        /// references without these numbers, so this trigger completes them when those inserts fire
        /// it.
        /// </summary>
        public string EksternReferenceTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.EksternReferenceTriggerVersion);
            sql.AppendLine($"    CREATE TRIGGER[dbo].[{DbName.EksternReferenceTriggerName}] ON [dbo].[DSForbrugEksternReference]");
            sql.AppendLine("      FOR INSERT AS");
            sql.AppendLine("      SET NOCOUNT ON");
            sql.AppendLine("");
            sql.AppendLine("      --INSERT");
            sql.AppendLine("");
            sql.AppendLine("        Update XRef Set XRef.LejemaalNr = LM.LejemaalNr");
            sql.AppendLine("");
            sql.AppendLine("        From DSForbrugEksternReference XRef");
            // The join uses RecordId alone; the WHERE on the inserted row's Tabelnavn keeps ids
            // from other tables from being read as lease ids.
            sql.AppendLine("        JOIN Lejemaal LM on LM.LejemaalID = XRef.RecordId");
            sql.AppendLine("");
            sql.AppendLine("        JOIN inserted INS on INS.DSForbrugEksternReferenceId = XRef.DSForbrugEksternReferenceId");
            sql.AppendLine("");
            sql.AppendLine("        Where INS.Tabelnavn = 'LEJEMAAL'");
            sql.AppendLine("");
            sql.AppendLine("");
            sql.AppendLine("        Update XRef Set XRef.LejemaalNr = L.LejemaalNr, XRef.LejerNr = L.LejerNr");
            sql.AppendLine("");
            sql.AppendLine("        From DSForbrugEksternReference XRef");
            sql.AppendLine("        JOIN Lejer L on L.LejerID = XRef.RecordId");
            sql.AppendLine("");
            sql.AppendLine("        JOIN inserted INS on INS.DSForbrugEksternReferenceId = XRef.DSForbrugEksternReferenceId");
            sql.AppendLine("");
            sql.AppendLine("        Where INS.Tabelnavn = 'LEJER'");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// The first ForrStat row for an account sets status 'Startet' only while the status is
        /// NULL; deleting it clears a status that is still 'Startet'.
        /// </summary>
        public string ForrStatTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.ForrStatTriggerVersion);
            sql.AppendLine($"      CREATE TRIGGER[dbo].[{DbName.ForrStatTriggerName}] ON [dbo].[ForrStat]");
            sql.AppendLine("      FOR INSERT, UPDATE, Delete");
            sql.AppendLine("      AS");
            sql.AppendLine("        SET NOCOUNT ON");
            sql.AppendLine("");
            // Status and ForrStat id are written together, and only for ForrStat rows whose
            // TabelNavn is 'ACREGNSKABEJD' and whose RecordId matches a link row.
            sql.AppendLine("        Update AC Set AC.ACRegnskabStatus = 'Startet', AC.ForrStatId = Ins.ForrStatID");
            sql.AppendLine("");
            sql.AppendLine("        From DSForbrugLeverandoerACRegnskabEjd AC");
            sql.AppendLine("        Join inserted Ins on Ins.RecordId = AC.AcRegnskabEjdId");
            sql.AppendLine("");
            sql.AppendLine("        Where AC.ACRegnskabStatus IS NULL");
            sql.AppendLine("        AND Ins.TabelNavn = 'ACREGNSKABEJD'");
            sql.AppendLine("");
            sql.AppendLine("");
            sql.AppendLine("        Update AC Set AC.ACRegnskabStatus = NULL, AC.ForrStatId = NULL");
            sql.AppendLine("");
            sql.AppendLine("        From DSForbrugLeverandoerACRegnskabEjd AC");
            sql.AppendLine("        Join Deleted Del on Del.RecordId = AC.AcRegnskabEjdId");
            sql.AppendLine("");
            sql.AppendLine("        Where AC.ACRegnskabStatus = 'Startet'");
            sql.AppendLine("        AND Del.TabelNavn = 'ACREGNSKABEJD'");
            sql.AppendLine("");
            // Rows present in both inserted and deleted are updates, so they do not clear the
            // status.
            sql.AppendLine("        AND NOT EXISTS(SELECT * FROM Inserted Ins WHERE Ins.ForrStatID = Del.ForrStatID)");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// Sorts each affected account id into 'I' (only in inserted), 'U' (in both) or 'D' (only
        /// in deleted) and stores it in a table variable. A cursor then walks that table and
        /// executes one named procedure for each id: the same procedure for 'I' and 'U', and a
        /// different one for 'D'. Handling one id at a time lets a multi-row statement call these
        /// single-id procedures once per row.
        /// </summary>
        public string AcRegnskabEjdTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.AcRegnskabEjdTriggerVersion);
            sql.AppendLine($"      CREATE TRIGGER[dbo].[{DbName.AcRegnskabEjdTriggerName}] ON [dbo].[ACRegnskabEjd]");
            sql.AppendLine("          FOR INSERT, UPDATE, DELETE");
            sql.AppendLine("      AS");
            sql.AppendLine("      SET NOCOUNT ON");
            sql.AppendLine("");
            // The @@ prefix is simply part of the variable name; it is still an ordinary local
            // table variable that exists only for this trigger execution.
            sql.AppendLine("              declare @@change_table table ( id int, change varchar(1) )");
            sql.AppendLine("");
            sql.AppendLine("              insert into @@change_table (id, change) Select ACRegnskabEjdId, 'I' from inserted Ins ");
            sql.AppendLine("              WHERE NOT EXISTS (SELECT * FROM Deleted Del WHERE Ins.ACRegnskabEjdId = Del.ACRegnskabEjdId)");
            sql.AppendLine("");
            sql.AppendLine("              insert into @@change_table (id, change) Select Ins.ACRegnskabEjdId, 'U' from inserted Ins ");
            sql.AppendLine("              JOIN Deleted Del ON (Ins.ACRegnskabEjdId = Del.ACRegnskabEjdId)");
            sql.AppendLine("              ");
            sql.AppendLine("              insert into @@change_table (id, change) Select ACRegnskabEjdId, 'D' from Deleted DEL ");
            sql.AppendLine("              WHERE NOT EXISTS (SELECT * FROM Inserted Ins WHERE Ins.ACRegnskabEjdId = Del.ACRegnskabEjdId)");
            sql.AppendLine("");
            sql.AppendLine("              declare @id int, @change varchar(1)");
            sql.AppendLine("              declare changes CURSOR FOR ");
            sql.AppendLine("              select id, change from @@change_table");
            sql.AppendLine("              ");
            sql.AppendLine("              OPEN changes ");
            sql.AppendLine("              FETCH NEXT From changes INTO @id, @change");
            sql.AppendLine("              ");
            sql.AppendLine("              WHILE @@FETCH_STATUS = 0");
            sql.AppendLine("      Begin");
            sql.AppendLine("                if @change = 'I' Exec spValdafenKonvPrg_FC_OpretACRegnskabEjd @Id");
            sql.AppendLine("                if @change = 'U' Exec spValdafenKonvPrg_FC_OpretACRegnskabEjd @Id");
            sql.AppendLine("                if @change = 'D' Exec spValdafenKonvPrg_FC_SletACRegnskabEjd @Id");
            sql.AppendLine("              ");
            sql.AppendLine("                        FETCH NEXT From changes INTO @id, @change");
            sql.AppendLine("      End");
            sql.AppendLine("      DEALLOCATE changes");
            sql.AppendLine("              ");
            sql.AppendLine("");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// After an update that assigns SendEmailAdresserNJ or SendTelefonNumreNJ, marks 'U' on
        /// every LEJER reference of that supplier that has DriftStatus 'Ja' and a type that is NULL
        /// or starts with 'W'. Updates that touch neither column do nothing.
        /// </summary>
        public string DsForbrugLeverandoerTriggerSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine(DbName.DsForbrugLeverandoerTriggerVersion);
            sql.AppendLine($"      CREATE TRIGGER [dbo].[{DbName.DsForbrugLeverandoerTriggerName}] ON [dbo].[DSForbrugLeverandoer]");
            sql.AppendLine("      AFTER UPDATE AS");
            sql.AppendLine("      SET NOCOUNT ON");
            sql.AppendLine("");
            sql.AppendLine("              if (UPDATE(SendEmailAdresserNJ) OR UPDATE(SendTelefonNumreNJ))");
            sql.AppendLine("              BEGIN");
            sql.AppendLine("      --UPDATE");
            sql.AppendLine("         Update XRef Set OpdateringsType = 'U'");
            sql.AppendLine("         From DSForbrugEksternReference XRef");
            sql.AppendLine("                        JOIN inserted Ins on Ins.DSForbrugLeverandoerId = XRef.DSForbrugLeverandoerId");
            sql.AppendLine("         Where LEFT(Coalesce(XRef.OpdateringsType, 'W'),1) = 'W'-- = Null eller W");
            sql.AppendLine("                           AND XRef.DriftStatus = 'Ja'");
            sql.AppendLine("                           AND XRef.Tabelnavn = 'LEJER'");
            sql.AppendLine("              END");
            sql.AppendLine("");
            sql.AppendLine("SET NOCOUNT OFF;");

            return sql.ToString();
        }

        /// <summary>
        /// Given a building, finds the highest account id that includes it, then returns the
        /// building of that account with the lowest BygningNr. Example: building 7 belongs to
        /// accounts 40 and 55, and account 55 also holds buildings numbered 2 and 9, so the id of
        /// the building numbered 2 is returned. No account, or a NULL input, gives NULL. The
        /// Lejemaal trigger relies on this so that leases in any building of an account share that
        /// account's reference.
        /// </summary>
        public string GetMinBygningIdFunctionSql()
        {
            var sql = new StringBuilder();
            sql.AppendLine("--Version001");
            sql.AppendLine($"CREATE FUNCTION[dbo].[{DbName.DsForbrugGetMinBygningIdFunctionName}]");
            sql.AppendLine("(@BygningId INT");
            sql.AppendLine("  )");
            sql.AppendLine("");
            sql.AppendLine("RETURNS Int");
            sql.AppendLine("AS");
            sql.AppendLine("  BEGIN");
            sql.AppendLine("");
            sql.AppendLine("-- Find acregnskab med denne bygning");
            sql.AppendLine("Declare @MaxRegnskabId Int = (");
            sql.AppendLine("  select MAX(AcRegnskabejdId) from AcRegnskabEjdBygning EB (NOLOCK)");
            sql.AppendLine("Where BygningId = @BygningId )");
            sql.AppendLine("");
            sql.AppendLine("--Find det BygningId, der skal bruges ved Insert");
            sql.AppendLine("Declare @MinBygningId Int = (Select top 1 B.BygningID");
            sql.AppendLine("  From AcRegnskabEjdBygning AB (NOLOCK) ");
            sql.AppendLine("Join Bygning B (NOLOCK) on B.BygningID = AB.BygningId");
            sql.AppendLine("Where ACRegnskabEjdId  = @MaxRegnskabId");
            sql.AppendLine("Order by B.BygningNr)");
            sql.AppendLine("");
            sql.AppendLine("");
            sql.AppendLine("return @MinBygningId");
            sql.AppendLine("");
            sql.AppendLine("END;");

            return sql.ToString();           
        }

        /// <summary>
        /// Sums the tenant's BoligPos amounts booked between the account's start and end, both
        /// inclusive through BETWEEN, for the account's charge type and NulstillingJN 'N'. It
        /// returns NULL, not 0, when nothing matches or the account id is unknown.
        /// </summary>
        public string GetLejerAcontoSaldoFunctionSql()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("--Version003");
            sql.AppendLine($"CREATE FUNCTION [dbo].[{DbName.DsForbrugHentLejerAcontoSaldoFunctionName}]");
            sql.AppendLine("(@AcRegnskabEjdId INT, @LejerId INT)");
            sql.AppendLine("");
            sql.AppendLine("RETURNS decimal(18,2)");
            sql.AppendLine("AS");
            sql.AppendLine("    BEGIN");
            sql.AppendLine("");
            sql.AppendLine("      declare @sum decimal(18,2)");
            sql.AppendLine("      select @sum = (select sum(P.belob) from BoligPos P (NOLOCK)");
            // The join condition names only the account id, so every posting is paired with that
            // single account row and the WHERE clause does the filtering.
            sql.AppendLine("              JOIN ACRegnskabEjd AC (NOLOCK) on ACRegnskabEjdId = @AcRegnskabEjdId");
            sql.AppendLine("      Where P.TabelNavn = 'LEJER' and P.RecordId = @LejerId");
            sql.AppendLine("      and P.BogforingsDato between AC.RegnskabStart and AC.RegnskabSlut");
            sql.AppendLine("      and P.OpkrTypeNr = AC.OpkrTypeNr");
            sql.AppendLine("      and P.NulstillingJN = 'N')");
            sql.AppendLine("              ");
            sql.AppendLine("      return @sum");
            sql.AppendLine("    END;");

            return sql.ToString();
        }

        /// <summary>
        /// Plain holder for one _spOversigt entry. Only this class creates or reads these objects.
        /// </summary>
        private class SpInfo
        {
            public string SpFuncName { get; set; }
            public string SpName { get; set; }
            public string SpVersion { get; set; }
        }

        /// <summary>
        /// Result of SettingsExists: None leaves the object alone, Create runs the script, and
        /// Recreate drops the object and then runs the script. None is also what a failed lookup
        /// returns.
        /// </summary>
        enum ProcedureHandlingType
        {
            None,
            Create,
            Recreate
        }
    }
}
