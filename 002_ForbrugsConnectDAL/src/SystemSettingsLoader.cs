/*
 * Reads and writes one SystemSettings object stored as serialized text in a DSSetting row. The row
 * is keyed by the application name as Program, the fixed value "HifModule" as Klasse and the
 * database id as Navn. The constructor fixes these keys and the BririZaDatabase whose
 * Connectionstring each call uses. Load and Save each open and dispose their own SqlConnection, so
 * they share no connection and can be called in any order. Load swallows failures and falls back
 * to a fresh object, whereas Save passes them on.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using ForbrugsConnectDAL.Model;
using KonvToolbox;
using KonvBririZaToolbox.Db;

namespace ForbrugsConnectDAL
{
    public class SystemSettingsLoader
    {
        private readonly string _applicationName;
        private readonly string _dbId;
        private readonly BririZaDatabase _valdafenDb;

        /// <summary>
        /// dbId does two jobs: it picks the database through BririZaDatabase and it is the Navn key
        /// of the row. One instance therefore always targets a single row per application name.
        /// </summary>
        public SystemSettingsLoader(string dbId, string applicationName)
        {
            _applicationName = applicationName;
            _dbId = dbId;
            _valdafenDb = new BririZaDatabase(dbId);
        }

        /// <summary>
        /// Returns a new, default SystemSettings when no row matches or Data comes back empty. It
        /// does the same when anything throws, because the exception only goes to Debug output. A
        /// caller cannot tell a connection failure from settings that were never saved.
        /// </summary>
        public SystemSettings Load()
        {
            var model = new SystemSettings();

            try
            {

                using (var con = new SqlConnection(_valdafenDb.Connectionstring))
                {
                    con.Open();

                    string dbString = @"SELECT Data from DSSetting (NOLOCK) 
                        where Program= @Program 
                        and  Klasse = @Klasse 
                        and  Navn= @Navn";

                    using (var sqlCommand = new SqlCommand(dbString, con))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@Program", _applicationName));
                        sqlCommand.Parameters.Add(new SqlParameter("@Klasse", "HifModule"));//"HifModule"
                        sqlCommand.Parameters.Add(new SqlParameter("@Navn", _dbId));
                        using (SqlDataReader res = sqlCommand.ExecuteReader())
                        {
                            // Only the first matching row is read; any further rows with the same
                            // three keys are ignored.
                            if (res.Read())
                            {

                                var sqlRes = res.SafeGet("Data", "");
                                // Deserialization replaces the default object only when there is
                                // text. A failed parse lands in the catch below and the default is
                                // returned.
                                if (!string.IsNullOrEmpty(sqlRes)) model = SerializerHelper.LoadXmlString<SystemSettings>(sqlRes);
                            }
                        }
                    }
                }

            }
            catch (Exception exe)
            {
                Debug.WriteLine(exe.ToString());
            }

            return model;
        }

        /// <summary>
        /// Writes settings under the same three keys Load reads. Exceptions are written to the
        /// console and passed on, so the caller is told the save failed.
        /// </summary>
        public void Save(SystemSettings settings)
        {
            try
            {
                using (var con = new SqlConnection(_valdafenDb.Connectionstring))
                {
                    // One batch both checks for the row and writes it, so the first Save inserts
                    // the row and later saves overwrite its Data.
                    string dbString = @" 
IF NOT EXISTS(SELECT * FROM DSSetting (NOLOCK) WHERE Program = @Program AND Klasse= @Klasse AND Navn = @Navn)
    BEGIN
      INSERT INTO DSSetting(Program, Klasse, Navn, Data)
      VALUES (@Program, @Klasse, @Navn,@data)
    END
  ELSE
    BEGIN
      UPDATE DSSetting 
      SET Data = @Data
      WHERE Program = @Program
      AND Klasse = @Klasse
      AND Navn = @Navn
    END";
                    con.Open();

                    using (var sqlCommand = new SqlCommand(dbString, con))
                    {
                        // Serializing happens inside the try, so a serializer failure is also
                        // logged and rethrown like a database error.
                        var data = SerializerHelper.SaveToXmlString(settings);

                        sqlCommand.Parameters.Add(new SqlParameter("@Data", data));
                        sqlCommand.Parameters.Add(new SqlParameter("@Program", _applicationName));
                        sqlCommand.Parameters.Add(new SqlParameter("@Navn", _dbId));
                        sqlCommand.Parameters.Add(new SqlParameter("@Klasse", "HifModule"));
                        sqlCommand.ExecuteNonQuery();

                    }
                }

            }
            catch (Exception exe)
            {
                Console.WriteLine(exe);
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }

           
        }
    }
}
