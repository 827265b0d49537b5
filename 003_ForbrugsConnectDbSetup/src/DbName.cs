/*
 * Holds the names of database objects (two functions, eleven tables, ten triggers and thirty-five
 * stored procedures) together with a version marker string for each function, trigger and
 * procedure. The class has no methods and no state of its own, so other code reads these values
 * directly by member name. Function and procedure markers are compile-time constants gathered at
 * the top, each paired with a name field by a shared stem. Trigger markers are instead kept as
 * fields placed next to their trigger names. Table names carry no marker.
 */
namespace ForbrugsConnectDbSetup
{
    /// <summary>
    /// Being static, the class cannot be instantiated, and every member is reached through the type
    /// name.
    /// </summary>
    public static class DbName
    {
        #region Versions

        /// <summary>
        /// Every marker is "--Version" followed by a three-digit, zero-padded number, and "--"
        /// opens a line comment in T-SQL. Because these are const, the compiler copies their values
        /// into each assembly that references them, so a changed marker only takes effect in
        /// callers once they are rebuilt.
        /// </summary>
        public const string DsForbrugGetMinBygningIdFunctionVersion = "--Version001";
        public const string DsForbrugHentLejerAcontoSaldoFunctionVersion = "--Version003";
        /// <summary>
        /// Numbers rise per object and independently of each other, so "--Version007" here says
        /// nothing about any other procedure's marker. Keep the three-digit width so that every
        /// marker has the same length.
        /// </summary>
        public const string EjendommeStoredProcedureVersion = "--Version007";
        public const string MineEjendommeStoredProcedureVersion = "--Version006";
        public const string RegnskaberFraEjendomStoredProcedureVersion = "--Version015";
        public const string RegnskabBeloberStoredProcedureVersion = "--Version004";
        public const string RegnskabInfoStoredProcedureVersion = "--Version006";
        public const string TotalLejerForbrugStoredProcedureVersion = "--Version004";
        public const string OpkraevningTyperStoredProcedureVersion = "--Version001";
        public const string OpgoerelsesMetodeStoredProcedureVersion = "--Version001";
        public const string ForrigeRegnskabAarStoredProcedureVersion = "--Version001";
        public const string RegnskabLejereStoredProcedureVersion = "--Version001";
        public const string RegnskabTyperStoredProcedureVersion = "--Version001";
        public const string HentLeverandoerStoredProcedureVersion = "--Version005";
        public const string OpretLeverandoerStoredProcedureVersion = "--Version005";
        public const string SletLeverandoerStoredProcedureVersion = "--Version001";
        public const string RedigerLeverandoerStoredProcedureVersion = "--Version003";
        public const string HentLeverandoerForAcRegnskabEjdStoredProcedureVersion = "--Version001";
        public const string OpretBoligPosStoredProcedureVersion = "--Version005";
        public const string OpretNoteStoredProcedureVersion = "--Version001";
        public const string OpretDsForbrugKaldStoredProcedureVersion = "--Version001";
        public const string HentSenesteSynkroniseringStoredProcedureVersion = "--Version001";
        public const string AfslutAcRegnskabEjdStoredProcedureVersion = "--Version001";
        public const string UpdateNoteStoredProcedureVersion = "--Version001";
        public const string HentStatusForRegnskabStoredProcedureVersion = "--Version001";
        public const string HentStatusForEjendomStoredProcedureVersion = "--Version001";
        public const string HentStatusForAlleEjendommeStoredProcedureVersion = "--Version001";
        public const string OpretDsForbrugStatusStoredProcedureVersion = "--Version001";
        public const string HentStatusForMineEjendommeStoredProcedureVersion = "--Version001";
        /// <summary>
        /// From here on the constant names leave out "StoredProcedure", but each still pairs with
        /// the name field sharing its stem, such as HentRegnskabStatusVersion with
        /// HentRegnskabStatusStoredProcedureName.
        /// </summary>
        public const string HentSenesteStatusForRegnskabVersion = "--Version001";
        public const string HentRegnskabStatusVersion = "--Version020";
        public const string HentMineRegnskaberVersion = "--Version020";
        public const string AktiverRegnskabVersion = "--Version001";
        public const string OpretNytAcRegnskabEjdVersion = "--Version004";
        public const string OpretAcRegnskabEjdVersion = "--Version003";
        public const string SletAcRegnskabEjdVersion = "--Version002";
        public const string HentForbrugsStederVersion = "--Version003";

        #endregion Versions

        #region Functions

        /// <summary>
        /// Unlike the markers, the function names are plain static fields rather than const or
        /// readonly, so they are read at run time. These two pair with the first two constants in
        /// the Versions region.
        /// </summary>
        public static string DsForbrugGetMinBygningIdFunctionName = "DSForbrug_GetMinBygningId";
        public static string DsForbrugHentLejerAcontoSaldoFunctionName = "DSForbrug_HentLejerAcontoSaldo";

        #endregion Functions

        #region Tables

        /// <summary>
        /// None of the table names in this region has a version marker in this class, unlike the
        /// functions, triggers and procedures.
        /// </summary>
        public static string DsForbrugKaldTableName = "DSForbrugKald";
        public static string DsForbrugAflaesningTableName = "DSForbrugAflaesning";
        public static string DsForbrugLeverandoerAcRegnskabEjdTableName = "DSForbrugLeverandoerACRegnskabEjd";
        public static string DsForbrugStatusTableName = "DSForbrugStatus";
        public static string DsForbrugEjdSettingTableName = "DSForbrugEjdSetting";
        public static string DsForbrugEksternReferenceTableName = "DSForbrugEksternReference";
        public static string DsForbrugRequestTrackerTableName = "DSForbrugRequestTracker";
        /// <summary>
        /// The value is split onto the next line only for width and remains one ordinary string
        /// literal.
        /// </summary>
        public static string DsForbrugLeverandoerAcRegnskabEjdUdgifterTableName =
            "DSForbrugLeverandoerACRegnskabEjdUdgifter";
        public static string DsForbrugStraksAfregningTableName = "DsForbrugStraksAfregning";

        #endregion Tables

        #region Triggers

        /// <summary>
        /// Each trigger name is followed directly by its own version field instead of a constant in
        /// the Versions region. Raising a trigger's marker therefore means editing the field beside
        /// its name here.
        /// </summary>
        public static string EjendomTriggerName = "tiud_Ejendom_DSForbrugEksternReference";
        public static string EjendomTriggerVersion = "--Version001";

        public static string LejemaalTriggerName = "tiud_Lejemaal_DSForbrugEksternReference";
        public static string LejemaalTriggerVersion = "--Version001";

        public static string LejerTriggerName = "tiud_Lejer_DSForbrugEksternReference";
        public static string LejerTriggerVersion = "--Version001";

        public static string FordelingstalTriggerName = "tiud_Fordelingstal_DSForbrugEksternReference";
        public static string FordelingstalTriggerVersion = "--Version001";

        public static string AdrFunkTriggerName = "tiud_AdrFunk_DSForbrugEksternReference";
        public static string AdrFunkTriggerVersion = "--Version001";

        public static string AdresseTriggerName = "tiud_Adresse_DSForbrugEksternReference";
        public static string AdresseTriggerVersion = "--Version001";

        /// <summary>
        /// This name ends with the same text as the value of DsForbrugEksternReferenceTableName,
        /// which also closes each of the six trigger names before it.
        /// </summary>
        public static string EksternReferenceTriggerName = "tiu_DSForbrugEksternReference";
        public static string EksternReferenceTriggerVersion = "--Version001";

        /// <summary>
        /// This trigger and the next one are at "--Version002", while the other eight triggers are
        /// still at "--Version001".
        /// </summary>
        public static string ForrStatTriggerName = "tiud_ForrStat_DSForbrugLeverandoerACRegnskabEjd";
        public static string ForrStatTriggerVersion = "--Version002";

        public static string AcRegnskabEjdTriggerName = "tiud_ACRegnskabEjd_DSForbrugsConnect";
        public static string AcRegnskabEjdTriggerVersion = "--Version002";

        /// <summary>
        /// The name ends in the value of DsForbrugEksternReferenceTableName, while its middle part
        /// matches the value of LeverandoerTableName.
        /// </summary>
        public static string DsForbrugLeverandoerTriggerName = "tiud_DSForbrugLeverandoer_DSForbrugEksternReference";
        public static string DsForbrugLeverandoerTriggerVersion = "--Version001";

        #endregion Triggers

        #region StoredProcedures

        /// <summary>
        /// This field and the next one hold table names even though they sit in the
        /// StoredProcedures region, and like the other tables neither has a version marker.
        /// </summary>
        public static string LeverandoerTableName = "DSForbrugLeverandoer";

        public static string DsSettingTableName = "DSSetting";

        /// <summary>
        /// Every procedure name shares the "spValdafenKonvPrg_FC_" prefix, and each has its own
        /// matching "...Version" constant in the Versions region; adding a procedure means adding
        /// both.
        /// </summary>
        public static string EjendommeStoredProcedureName = "spValdafenKonvPrg_FC_HentEjendomme";

        /// <summary>
        /// Each name below pairs with a Versions constant of the same stem; for example,
        /// MineEjendommeStoredProcedureName pairs with MineEjendommeStoredProcedureVersion at
        /// "--Version006".
        /// </summary>
        public static string MineEjendommeStoredProcedureName = "spValdafenKonvPrg_FC_HentMineEjendomme";

        public static string RegnskaberFraEjendomStoredProcedureName = "spValdafenKonvPrg_FC_HentRegnskaberFraEjendom";

        public static string RegnskabBeloberStoredProcedureName = "spValdafenKonvPrg_FC_HentRegnskabBeloberFraRegnskab";

        public static string RegnskabInfoStoredProcedureName = "spValdafenKonvPrg_FC_HentRegnskabInfo";

        public static string TotalLejerForbrugStoredProcedureName = "spValdafenKonvPrg_FC_HentTotalLejerForbrug";

        public static string OpkraevningTyperStoredProcedureName = "spValdafenKonvPrg_FC_HentOpkraevningTyper";

        public static string OpgoerelsesMetodeStoredProcedureName = "spValdafenKonvPrg_FC_HentOpgoerelsesMetode";

        public static string ForrigeRegnskabAarStoredProcedureName = "spValdafenKonvPrg_FC_HentForrigeRegnskabAar";

        public static string RegnskabLejereStoredProcedureName = "spValdafenKonvPrg_FC_HentRegnskabLejereFraEjendom";

        public static string RegnskabTyperStoredProcedureName = "spValdafenKonvPrg_FC_HentRegnskabstyper";

        public static string HentLeverandoerStoredProcedureName = "spValdafenKonvPrg_FC_HentLeverandoer";

        public static string OpretLeverandoerStoredProcedureName = "spValdafenKonvPrg_FC_OpretLeverandoer";

        public static string SletLeverandoerStoredProcedureName = "spValdafenKonvPrg_FC_SletLeverandoer";

        public static string RedigerLeverandoerStoredProcedureName = "spValdafenKonvPrg_FC_RedigerLeverandoer";

        /// <summary>
        /// The value is wrapped onto the next line only for width, and its marker is
        /// HentLeverandoerForAcRegnskabEjdStoredProcedureVersion.
        /// </summary>
        public static string HentLeverandoerForAcRegnskabEjdStoredProcedureName =
            "spValdafenKonvPrg_FC_HentLeverandoerForAcRegnskabEjd";

        public static string OpretBoligPosStoredProcedureName = "spValdafenKonvPrg_FC_OpretBoligPos";

        public static string OpretNoteStoredProcedureName = "spValdafenKonvPrg_FC_OpretNote";

        public static string OpretDsForbrugKaldStoredProcedureName = "spValdafenKonvPrg_FC_OpretDSForbrugKald";

        public static string HentSenesteSynkroniseringStoredProcedureName = "spValdafenKonvPrg_FC_HentSenesteSynkronisering";

        public static string AfslutAcRegnskabEjdStoredProcedureName = "spValdafenKonvPrg_FC_AfslutACRegnskabEjd";

        public static string UpdateNoteStoredProcedureName = "spValdafenKonvPrg_FC_UpdateNote";

        public static string HentStatusForRegnskabStoredProcedureName = "spValdafenKonvPrg_FC_HentStatusForRegnskab";

        public static string HentStatusForEjendomStoredProcedureName = "spValdafenKonvPrg_FC_HentStatusForEjendom";

        public static string HentStatusForAlleEjendommeStoredProcedureName =
            "spValdafenKonvPrg_FC_HentStatusForAlleEjendomme";

        public static string OpretDsForbrugStatusStoredProcedureName = "spValdafenKonvPrg_FC_OpretDSForbrugStatus";

        public static string HentStatusForMineEjendommeStoredProcedureName =
            "spValdafenKonvPrg_FC_HentStatusForMineEjendomme";

        public static string HentSenesteStatusForRegnskabStoredProcedureName =
            "spValdafenKonvPrg_FC_HentSenesteStatusForRegnskab";

        /// <summary>
        /// The pairing constants from here onward drop "StoredProcedure" from their names, so
        /// HentRegnskabStatusVersion ("--Version020") belongs to this field.
        /// </summary>
        public static string HentRegnskabStatusStoredProcedureName = "spValdafenKonvPrg_FC_HentRegnskabStatus";

        public static string HentMineRegnskaberStoredProcedureName = "spValdafenKonvPrg_FC_HentMineRegnskaber";

        public static string AktiverRegnskabStoredProcedureName = "spValdafenKonvPrg_FC_AktiverRegnskab";

        public static string OpretNytAcRegnskabEjdStoredProcedureName = "spValdafenKonvPrg_FC_OpretNytACRegnskabEjd";

        public static string OpretAcRegnskabEjdStoredProcedureName = "spValdafenKonvPrg_FC_OpretACRegnskabEjd";

        public static string SletAcRegnskabEjdStoredProcedureName = "spValdafenKonvPrg_FC_SletACRegnskabEjd";

        /// <summary>
        /// This is the last procedure, and its marker is HentForbrugsStederVersion at
        /// "--Version003", the final constant in the Versions region.
        /// </summary>
        public static string HentForbrugsStederStoredProcedureName = "spValdafenKonvPrg_FC_HentForbrugsSteder";

        #endregion StoredProcedures
    }
}
