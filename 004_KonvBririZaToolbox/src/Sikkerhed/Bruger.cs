using KonvBririZaToolbox.Db;
using System;
using System.Linq;

namespace KonvBririZaToolbox.Sikkerhed
{
    /// <summary>
    /// Checks whether a user exists, creating its helper stored procedure on first use.
    /// </summary>
    public  class Bruger : DbAware
    {
        #region Ctor
        /// <summary>
        /// Static and shared by all instances, whatever database they connect to. The existence
        /// check therefore runs once per process.
        /// </summary>
        private static bool _storedProcedureExist;

        public Bruger(string server, string database, string user, string psw, bool integrated = false) : base(server, database, user, psw, integrated)
        {
            if (!_storedProcedureExist)
            {
                EnsureStoredProcedureExists();
            }
        }

        public Bruger(string connectionString) : base(connectionString)
        {
            if (!_storedProcedureExist)
            {
                EnsureStoredProcedureExists();
            }
        }

        private readonly string _createSpFindesBruger = @"
CREATE PROCEDURE [dbo].[spValdafenKonvPrg_FindesBruger] 
	@BrugerInit varchar(MAX),
	@result bit OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	IF EXISTS (SELECT BrugerInit FROM Bruger b WHERE BrugerInit = @BrugerInit)
		BEGIN
			SET @result = 1
		END
	ELSE
		BEGIN
	
		SET @result = 0
		END
		SET NOCOUNT OFF;
SELECT @result as Result
END";


        private void EnsureStoredProcedureExists()
        {
            var proceduralName = "spValdafenKonvPrg_FindesBruger";

            // The query yields a row only when the procedure exists. Getting no row is expected to
            // give 0.
            var count = DoSql<int>("SELECT 1 WHERE EXISTS (SELECT * FROM sys.objects WHERE Name = '" + proceduralName + "' AND TYPE = 'P')");
            if (count == 0)
            {
                DoSql<string>(_createSpFindesBruger);
            }

            // Set after creating the procedure as well, so later instances skip the check.
            _storedProcedureExist = true;
        }

        #endregion

        #region LæsBruger

        private Int32 LaesBruger(System.Data.SqlClient.SqlDataReader dataReader)
        {
            return GetValue(dataReader["Result"], 0);
        }

        /// <summary>
        /// Returns true only when the procedure's Result is 1.
        /// </summary>
        public bool FindesBrugerIValdafen(String valdafenInit)
        {
            //Valdafen sender brugernavnet ret usmart ind i uetbrugeriValdafen. Desuden kan et valdafen brugernavn godt fylde mere end 10 tegn - både init, nummer i UETbruger tabl. og brugernavnet kan indeholde mere end 10 tegn
            //Derfor lavede vi en sp som tager bruger-parameteren med videre til valdafen prg, som returnerer enten 1 eller 0

            Byte krypteret = 0;

            // krypteret (0) lands positionally in the @result parameter; the answer comes from the
            // selected Result column. SingleOrDefault gives 0 when no row returns, and more than
            // one row throws.
            var resultat = GetData(string.Format("dbo.spValdafenKonvPrg_FindesBruger {0},{1}", SqlHelper.ConvertToSqlString(valdafenInit), krypteret), LaesBruger).SingleOrDefault();
            if (resultat == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion
    }
}
