/*
 * Builds SQL Server connection strings, one for SqlClient and one for OLE DB, from constructor
 * arguments, from a registry entry under HKEY_CURRENT_USER, or from an existing connection string.
 * It hands out one lazily created SqlConnection built from the SqlClient string.
 * ValidateModuleInfo installs a helper SQL function, lets FindServiceDetaljer parse a binary
 * parameter blob with it, compares a computed key with the caller's string and then drops the
 * function. The static helpers take any connection plus an openclose flag that decides whether
 * they open and close it themselves or expect it already open. They convert column values with
 * DBNull mapped to null or a default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using IDataReader = System.Data.IDataReader;


namespace KonvBririZaToolbox.Db
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class BririZaDatabase
    {
        /// <summary>
        /// Created on the first read of DbConnection from whatever Connectionstring holds at that
        /// moment; a later change to Connectionstring does not reach a connection that already
        /// exists.
        /// </summary>
        private SqlConnection _dbConnection;

        /// <summary>
        /// The placeholders are {0} server, {1} database, {2} user id and {3} password; the
        /// integrated variants leave out {2} and {3}. The Delphi variants add the SQLOLEDB provider
        /// and use SSPI where the SqlClient variants use true.
        /// </summary>
        private const String ConnectionstringUserPassword = "Persist Security Info=False;User ID={2};Password={3};Initial Catalog={1};Data Source={0}";
        private const String ConnectionstringIntegrated = "Persist Security Info=False;Integrated Security=true;Initial Catalog={1};Data Source={0}";
        private const String DelphiConnectionstringUserPassword = "Provider=SQLOLEDB.1;Persist Security Info=False;User ID={2};Password={3};Initial Catalog={1};Data Source={0}";
        private const String DelphiConnectionstringIntegrated = "Provider=SQLOLEDB.1;Persist Security Info=False;Integrated Security=SSPI;Initial Catalog={1};Data Source={0}";

        public String Connectionstring { get; set; }
        /// <summary>
        /// The OLE DB form of the same server and database; nothing in this class opens a
        /// connection with it.
        /// </summary>
        public String DelphiConnectionString { get; set; }

        /// <summary>
        /// Stores the converted OLE DB string in DelphiConnectionString and also returns it.
        /// </summary>
        public string MakeDelphiconnectionString(string connectionString)
        {
            DelphiConnectionString = ConvertDelphiconnectionString(connectionString);
            return DelphiConnectionString;
        }

        /// <summary>
        /// Splits a SqlClient string at ';' and rebuilds it from a Delphi template. Example: "Data
        /// Source=srv;Initial Catalog=db;Integrated Security=true" gives
        /// "Provider=SQLOLEDB.1;Persist Security Info=False;Integrated Security=SSPI;Initial
        /// Catalog=db;Data Source=srv". Keys are matched case-sensitively at the start of each
        /// part, so a part with a leading space, such as " Data Source=srv", is not picked up and
        /// its value stays empty.
        /// </summary>
        public static string ConvertDelphiconnectionString(string connectionString)
        {
            var parts = connectionString.Split(';');
            var server = string.Empty;
            var database = string.Empty;
            var userName = string.Empty;
            var password = string.Empty;
            var isIntegrated = false;

            foreach (var part in parts)
            {
                if (part.StartsWith("Initial Catalog"))
                {
                    database = part.Split('=')[1];
                }
                if (part.StartsWith("Integrated Security"))
                {
                    // Only the value true, in any letter case, selects the integrated template;
                    // "SSPI" here leaves isIntegrated false.
                    isIntegrated = part.Split('=')[1].ToLower().Equals("true");
                }
                if (part.StartsWith("Data Source"))
                {
                    server = part.Split('=')[1];
                }
                if (part.StartsWith("User ID"))
                {
                    userName = part.Split('=')[1];
                }
                if (part.StartsWith("Password"))
                {
                    // Splits into at most two pieces, so a password that contains '=' keeps it:
                    // "Password=ab=c" gives "ab=c". The other keys take only the text between the
                    // first and the second '='.
                    password = part.Split(new[] { '=' }, 2)[1];
                }
            }

            if (isIntegrated)
            {
                return String.Format(DelphiConnectionstringIntegrated, server, database);
            }

            return String.Format(DelphiConnectionstringUserPassword, server, database, userName, password);
        }

        public SqlConnection DbConnection
        {
            // Creates the connection but never opens it; each method opens and closes it as its
            // own comment describes.
            get { return _dbConnection ?? (_dbConnection = new SqlConnection(Connectionstring)); }
        }

        public BririZaDatabase(bool useDefaultDrift)
        {
            // With false nothing is read, so every connection property stays null until the caller
            // sets them.
            if (useDefaultDrift)
            {
                // Indlæs default
                LoadDbId(@"Drift");
            }
        }

        public BririZaDatabase()
        {
           // Indlæs default
            LoadDbId(@"Drift");
        }

        public BririZaDatabase(string dbid)
        {
            // Indlæs dbid
            LoadDbId(dbid);
        }

        public string Server { get; set; }
        public string Database { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool Integrated { get; set; }

        /// <summary>
        /// Both strings are built from the same five values, so DbConnection and
        /// DelphiConnectionString point at the same server and database.
        /// </summary>
        public BririZaDatabase(string server, string database, string username, string password, bool isIntegrated)
        {
            this.Server = server;
            this.Database = database;
            this.UserName = username;
            this.Password = password;
            this.Integrated = isIntegrated;
            
            
            if (isIntegrated)
            {
                DelphiConnectionString = String.Format(DelphiConnectionstringIntegrated, server, database);
                Connectionstring = String.Format(ConnectionstringIntegrated, server, database);
            }
            else
            {
                DelphiConnectionString = String.Format(DelphiConnectionstringUserPassword, server, database, username, password);
                Connectionstring = String.Format(ConnectionstringUserPassword, server, database, username, password);
            }
        }

        /// <summary>
        /// Throws when the dbid subkey is missing. Values missing inside the subkey come back as
        /// empty strings, because ReadString passes "" as the default. User and password are stored
        /// even for integrated security, but only the user/password templates use them.
        /// </summary>
        private void LoadDbId(string dbid)
        {
            if (!KeyExists(dbid))
            {
                throw new Exception("DbId '" + dbid + "' findes ikke, prøv at starte BririZa med en anden DbId");
            }
            else
            {
                var serverInRegistry = ReadString(dbid, "DBSERVER");
                var databaseInRegistry = ReadString(dbid, "DBNAME");
                var userNameInRegistry = ReadString(dbid, "DBUSERID");
                var passwordInRegistry = ReadDecryptString(dbid, "DBPASSWORD");

                Server = serverInRegistry;
                Database = databaseInRegistry;
                UserName = userNameInRegistry;
                Password = passwordInRegistry;

                if (IsIntegrated(dbid))
                {
                    Integrated = true;
                    DelphiConnectionString = String.Format(DelphiConnectionstringIntegrated, serverInRegistry, databaseInRegistry);
                    Connectionstring = String.Format(ConnectionstringIntegrated, serverInRegistry, databaseInRegistry);
                }
                else
                {
                    DelphiConnectionString = String.Format(DelphiConnectionstringUserPassword , serverInRegistry, databaseInRegistry, userNameInRegistry, passwordInRegistry);
                    Connectionstring = String.Format(ConnectionstringUserPassword, serverInRegistry, databaseInRegistry, userNameInRegistry, passwordInRegistry);
                }
                
            }
        }

        /// <summary>
        /// Lists the subkey names under the same key that LoadDbId reads. A subkey whose DBUSERID
        /// is missing or empty is left out, even though LoadDbId would accept it. Returns an empty
        /// list when the parent key does not exist.
        /// </summary>
        public static List<string> LoadDbIds()
        {
            var result = new List<string>();

            var subkeys = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Valdafen System Design")?.GetSubKeyNames();
            if (subkeys != null)
                foreach (var item in subkeys)
                {
                    var user = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Valdafen System Design\" + item)?.GetValue("DBUSERID")?.ToString();
                    if (!string.IsNullOrEmpty(user))
                        result.Add(item);
                }

            return result;
        }

        private static bool KeyExists(string dbid)
        {
            // The dbid's subkey itself must exist; one without DBSERVER still counts as existing.
            return Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Valdafen System Design\" + dbid) != null;
        }

        /// <summary>
        /// Only an INTEGRATED_SECURITY value of "sspi", in any letter case, counts; a missing
        /// value, "" or "true" gives false.
        /// </summary>
        private static bool IsIntegrated(string dbid)
        {
            var integratedInRegistry = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Valdafen System Design\" + dbid, "INTEGRATED_SECURITY", "");
            if (string.IsNullOrEmpty(integratedInRegistry))
            {
                return false;
            }
            else
            {
                return integratedInRegistry.ToLower().Equals("sspi");
            }

        }

        private static string ReadString(string dbid, string key)
        {
            // Registry.GetValue returns the "" default when the value name is absent; the cast
            // requires the stored value to be a string.
            var serverInRegistry = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Valdafen System Design\" + dbid , key, "");
            return serverInRegistry;
        }

        /// <summary>
        /// Reads the value as Base64, restores any padding it lacks, and turns the bytes into text
        /// with code page 1252, one character per byte. A blank or missing value returns an empty
        /// string without any decoding.
        /// </summary>
        private static string ReadDecryptString(string dbid, string key)
        {
            var stringInRegistry = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Valdafen System Design\" + dbid, key, "");

            if (String.IsNullOrWhiteSpace(stringInRegistry))
            {
                return String.Empty;
            }

            var decoderCp1252 = Encoding.GetEncoding(1252).GetDecoder();

            string stringInRegistry2 = stringInRegistry;
            // Pads to a multiple of four, as FromBase64String requires; a 10-character value gets
            // "==" to reach 12.
            while (stringInRegistry2.Length % 4 != 0)
                stringInRegistry2 += "=";

            var userIdBAsBytes = Convert.FromBase64String(stringInRegistry2);
            var userIdCharArray = new char[decoderCp1252.GetCharCount(userIdBAsBytes, 0, userIdBAsBytes.Length)];
            decoderCp1252.GetChars(userIdBAsBytes, 0, userIdBAsBytes.Length, userIdCharArray, 0);
            string decoded = new string(userIdCharArray);

            return decoded;
        }

        const string CreateProcedure = " \n" +
                                        "Create function dbo.fn_DoReadBytes(@input varbinary(MAX), @startindex int, @length int)\n" +
                                        "RETURNS varbinary(MAX)\n" +
                                        "as \n" +
                                        "Begin\n" +
                                        "\n" +
                                        "\tDECLARE @cnt INT = @startindex\n" +
                                        "\tDECLARE @stopindex INT = @startindex+@length\n" +
                                        "\tdeclare @integer varbinary(MAX);\n" +
                                        "\n" +
                                        "\tset @integer = substring(@input, @cnt,1)\n" +
                                        "\tset @cnt = @cnt +1\n" +
                                        "\n" +
                                        "\tWHILE @cnt < @stopindex\n" +
                                        "\tBEGIN\n" +
                                        "\t  set @integer =  substring(@input, @cnt,1) + @integer\n" +
                                        "\t  set @cnt = @cnt +1\n" +
                                        "\tEND\n" +
                                        "\treturn @integer\n" +
                                        "END\n";

        /// <summary>
        /// Drops fn_DoReadBytes only when a sysobjects row with that name exists, so running it
        /// twice does not fail.
        /// </summary>
        const string DropProcedure = " if exists (select * from sys.sysobjects where name = 'fn_DoReadBytes') drop function dbo.fn_DoReadBytes";

        const string Sql = "\t\n" +
                           "declare  @iptr varbinary(MAX)\n" +
                           "\tdeclare  @index int = 1\n" +
                           "\tdeclare  @signature int\n" +
                           "\tdeclare  @objektType int\n" +
                           "\tdeclare  @integerlength int\n" +
                           "\tdeclare  @readlength int\n" +
                           "\tdeclare  @string varchar(max)\n" +
                           "\n" +
                           "\tselect @iptr = convert(varbinary(MAX),  Paramdata)\n" +
                           "\n" +
                           "\tfrom sysparam (NOLOCK)\n" +
                           "\twhere ParamNr = 5\n" +
                           "\n" +
                           "\tset @integerlength = 4\n" +
                           "\tselect @signature = Convert(int , dbo.fn_DoReadBytes(@iptr, @index,  @integerlength))\n" +
                           "\tset @index = @index+@integerlength\n" +
                           "\n" +
                           "\tselect @objektType = Convert(int ,dbo.fn_DoReadBytes(@iptr, @index,  @integerlength))\n" +
                           "\tset @index = @index+@integerlength\n" +
                           "\n" +
                           "\t\n" +
                           "\tselect @readlength = Convert(int ,dbo.fn_DoReadBytes(@iptr, @index,  @integerlength))\n" +
                           "\tset @index = @index+@integerlength\n" +
                           "\tselect @string = Cast(substring(@iptr, @index, @readlength) as Varchar(MAX))\n" +
                           "\tset @index = @index+@readlength\n" +
                           "\t\n" +
                           "\tselect @readlength = Convert(int ,dbo.fn_DoReadBytes(@iptr, @index,  @integerlength))\n" +
                           "\tset @index = @index+@integerlength\n" +
                           "\n" +
                           "\tselect  @string = Cast(substring(@iptr, @index, @readlength) as Varchar(MAX))\n" +
                           "\tset @index = @index+@readlength\n" +
                           "\t--select @string as Caption\n" +
                           "\n" +
                           "\tselect @readlength = Convert(int ,dbo.fn_DoReadBytes(@iptr, @index,  @integerlength))\n" +
                           "\tset @index = @index+@integerlength\n" +
                           "\n" +
                           "\tselect  @string = REPLACE(CAST(substring(@iptr, @index, @readlength) as varchar(max)) COLLATE SQL_Danish_Pref_CP1_CI_AS, CHAR(0), '')\n" +
                           "\n" +
                           "\tdeclare @debitor as VarChar(20)\n" +
                           "\tselect @debitor = substring(@string, 2,CHARINDEX (char(0x0D)+char(0x0A),@string) -2)\n" +
                           "\n" +
                           "\tdeclare @RestStr varchar(MAX)\n" +
                           "\n" +
                           "\tselect @RestStr = substring(@string, CHARINDEX ('Caption=Servicenr.',@string), 50)\n" +
                           "\tselect @RestStr = substring(@RestStr, CHARINDEX ('System'+char(0x0D)+char(0x0A),@RestStr)+9, 6)\n" +
                           "  select @RestStr = SUBSTRING(@RestStr, PATINDEX('%[0-9]%', @RestStr), PATINDEX('%[0-9][^0-9]%', @RestStr + 't') - PATINDEX('%[0-9]%', @RestStr) + 1)\n" +
                           "\tselect @debitor Debitor, @RestStr ServiceNr";

        /// <summary>
        /// The third input to KeyValidator.EnCryptString in ValidateModuleInfo, after Debitor and
        /// ServiceNr.
        /// </summary>
        const string ProductKey = "42001";
        const string Notassigned = "<na>";

        /// <summary>
        /// Returns true only when the string that KeyValidator.EnCryptString computes from Debitor,
        /// ServiceNr and ProductKey equals encrypted exactly, case-sensitively. Opens DbConnection
        /// itself, so the connection must be closed on entry; Open on an open connection throws
        /// InvalidOperationException. An exception along the way skips the drop, but the finally
        /// block still closes the connection.
        /// </summary>
        public bool ValidateModuleInfo(string encrypted)
        {
            var result = false;
            DbConnection.Open();
            try
            {
                try
                {
                    // Creation fails when the function already exists; that error is swallowed so
                    // the existing function is used.
                    new SqlCommand(CreateProcedure, DbConnection).ExecuteNonQuery();
                }
                catch
                {
                    // ignored
                }

                // The connection is already open here, so FindServiceDetaljer leaves it open and
                // the drop below can still run on it.
                var servicedetaljer = FindServiceDetaljer(false);

                if (servicedetaljer != null)
                {
                    result = KeyFileValidator.KeyValidator.EnCryptString(new[] { servicedetaljer.Debitor, servicedetaljer.ServiceNr, ProductKey }).Equals(encrypted);
                }

                // Unlike the create, a failing drop is not caught; its exception propagates after
                // the finally block closes the connection.
                new SqlCommand(DropProcedure, DbConnection).ExecuteNonQuery();

                return result;
            }
            finally
            {
                DbConnection.Close();
            }
        }

        /// <summary>
        /// openorclose records whether this call opened the connection, so a caller that passes an
        /// open connection, as ValidateModuleInfo does, keeps it open. With validatesp true the
        /// method creates fn_DoReadBytes itself; with false the function must already exist or the
        /// query fails. Only the first row is read.
        /// </summary>
        public ServiceDetaljer FindServiceDetaljer(bool validatesp = false)
        {
            var openorclose = DbConnection.State != ConnectionState.Open;
            if (DbConnection.State != ConnectionState.Open)
            {
                DbConnection.Open();
            }

            try
            {
                if (validatesp)
                {
                    try
                    {
                        new SqlCommand(CreateProcedure, DbConnection).ExecuteNonQuery();
                    }
                    catch
                    {
                        // ignored
                    }
                }

                // Debitor is the text from the second character up to the first CRLF, so
                // "Xabc"+CRLF+"..." gives "abc". ServiceNr takes 50 characters starting at
                // 'Caption=Servicenr.', skips past 'System'+CRLF plus one more character, and
                // keeps 6 characters. It then takes their first run of digits, so "=123ab" gives
                // "123". The appended 't' lets a digit run at the very end still match
                // '%[0-9][^0-9]%'.
                var cmd = new SqlCommand(Sql, DbConnection);
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return new ServiceDetaljer
                        {
                            Debitor = reader["Debitor"].ToString(),
                            ServiceNr = reader["ServiceNr"].ToString()
                        };
                    }
                }

                if (validatesp)
                {
                    new SqlCommand(DropProcedure, DbConnection).ExecuteNonQuery();
                }
            }
            finally
            {
                if (openorclose)
                {
                    DbConnection.Close();
                }
            }

            return null;
        }

        /// <summary>
        /// Runs the CREATE PROCEDURE text on DbConnection without opening it, so the connection
        /// must already be open. Any failure returns false, including a closed connection or a
        /// procedure that already exists.
        /// </summary>
        private bool CreateStoredProcedure()
        {
            try
            {

                new SqlCommand(SqlfindBoligKaldInfo, DbConnection).ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        const string SqlfindBoligKaldInfo = "\nCreate PROCEDURE [dbo].[sp_FindBoligKaldInfo]\n    @email     varchar(255),\n    @tlf       VARCHAR(255)\nAS\nBEGIN\n    declare @recordid integer\n\tdeclare @tabelnavn varchar(40)\n\tdeclare @adrInfo  varchar(MAX)\n\n\tselect top 1 @recordid = f.Recordid, @tabelnavn = f.Tabelnavn, @adrInfo =  (select kodetekst from kode (NOLOCK) where kodeid = f.Funktion) + ': '+ char(13) + char(10) ++   coalesce(a.Navn1,'') + ' ' +  coalesce(a.Navn2,'') \n\tfrom adresse a (NOLOCK)\n\t   join adrfunk f (NOLOCK) on (a.AdresseIdent = f.AdresseIdent)\n\twhere 1=1\n\tand (coalesce(email,'dummy') = @email\n\tor coalesce(TelefonPrivat,'dummy') like @tlf\n\tor coalesce(TelefonDirekte,'dummy') like @tlf\n\tor coalesce(TelefonArbejde,'dummy') like @tlf\n\tor coalesce(TelefonMobil,'dummy') like @tlf\n\tor coalesce(TelefonInternHemmelig,'dummy') like @tlf\t)\n\tand coalesce(f.FraDato,GetDate()) <= GETDATE()\n\tand coalesce(f.TilDato,GetDate()) >= GETDATE()\n\tand coalesce(a.FraDato,GetDate()) <= GETDATE()\n\tand coalesce(a.TilDato,GetDate()) >= GETDATE()\n\torder by case tabelnavn when 'LEJER' then 1 when 'ANSOGER' then 2 else 3 end\n\n\tif (@tabelnavn = 'LEJER')\n\tbegin\n\t\tselect top 1 'Lejer' as Tabel, (cast(l.SelskabNr as varchar(40)) + '-' + cast(l.EjendomNr as varchar(40)) + '-' + cast(l.LejemaalNr as varchar(40)) + '-' + cast(l.LejerNr as varchar(40))) as Nogle,\n\t\t\t@adrInfo+ char(13) + char(10) \n\t\t\t  + coalesce(m.Adresse1,'') + ' ' +  coalesce(m.Adresse2,'') + char(13) + char(10) \n\t\t\t  + coalesce(e.EjendomNavn,'')\n\n\t\t\t  as Info\n\n\t\tfrom  lejer l (NOLOCK) \n\t\t   left join lejemaal m (NOLOCK) on (l.SelskabNr = m.SelskabNr and l.EjendomNr = m.EjendomNr and l.LejemaalNr = m.LejemaalNr)\n\t\t   left join ejendom e (NOLOCK) on (l.SelskabNr = e.SelskabNr and l.EjendomNr = e.EjendomNr)\n\t\twhere 1=1\n\t\tand  @recordid = l.lejerid\n\tend\n\telse\n\n\tif (@tabelnavn = 'ANSOGER')\n\tbegin\n       select 'Ansoger' as Tabel,  (cast(l.AnsogerSelskabNr as varchar(40)) + '-' + cast(l.AnsogerNr as varchar(40)) ) as Nogle,\n     \t  @adrInfo + char(13) + char(10) +\n\t\t   coalesce(s.AnsogerSelskabNavn,'')\n\t\t  as Info\n\t\tfrom  Ansoger l (NOLOCK) \n\t   left join AnsogSel s (NOLOCK) on (l.AnsogerSelskabNr = s.AnsogerSelskabNr)\n\t\twhere 1=1\n\t\tand  @recordid = l.AnsogerID\t\n\tend\n\telse\n\tbegin\n\t  if (@tabelnavn is not null)\n\t     select @tabelnavn as Tabel,  null as Nogle, @adrInfo as Info\n\tend\nEND";

        /// <summary>
        /// Maps DBNull and any conversion failure to null. Convert.ToInt32 rounds half to even, so
        /// 3.5 gives 4 and 2.5 gives 2, while "abc" gives null.
        /// </summary>
        public static int? GetIntValue(object value)
        {
            try
            {
                if (Convert.IsDBNull(value))
                {
                    return null;
                }
                else
                {
                    return Convert.ToInt32(value);
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Parses strings with en-US rules whatever the thread culture, so "1.5" gives 1.5. DBNull
        /// gives null; unlike GetIntValue, conversion errors are not caught.
        /// </summary>
        public static decimal? GetDecimalValue(object value)
        {
            CultureInfo culture = new CultureInfo("en-US");

            if (Convert.IsDBNull(value))
            {
                return null;
            }
            else
            {
                return Convert.ToDecimal(value, culture);
            }
        }

        /// <summary>
        /// Parses strings with the current culture; DBNull gives null and conversion errors
        /// propagate.
        /// </summary>
        public static DateTime? GetDatetimeValue(object value)
        {
            if (Convert.IsDBNull(value))
            {
                return null;
            }
            else
            {
                return Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// Example: 2 gives 1 January 1900. Convert.ToInt32 rounds a fractional day count, so any
        /// time of day is lost. DBNull gives null.
        /// </summary>
        public static DateTime? GetDatetimeValueFromInt(object value)
        {
            if (Convert.IsDBNull(value))
            {
                return null;
            }
            else
            {
                // The whole days of a Delphi date, counted from 30 December 1899.
                return DateTime.FromOADate(Convert.ToInt32(value));
            }
        }

        /// <summary>
        /// Returns defaultValue for DBNull and for any value that Convert.ChangeType cannot turn
        /// into T. This includes a non-null value with a Nullable T such as int?, which ChangeType
        /// does not convert to. Example: "12" with T as int gives 12, and "x" gives defaultValue.
        /// </summary>
        public static T GetValue<T>(object value, T defaultValue)
        {
            try
            {
                if (Convert.IsDBNull(value))
                {
                    return defaultValue;
                }
                else
                {
                    return (T)Convert.ChangeType(value, typeof(T));
                }
            }
            catch { }

            return defaultValue;
        }

        /// <summary>
        /// Works like the overload above but falls back to default(T): 0 for int, null for
        /// reference types.
        /// </summary>
        public static T GetValue<T>(object value)
        {
            try
            {
                if (Convert.IsDBNull(value))
                {
                    return default(T);
                }
                else
                {
                    return (T)Convert.ChangeType(value, typeof(T));
                }
            }
            catch { }

            return default(T);
        }

        /// <summary>
        /// Returns the first column of the first row, converted to T. No row, or a failed
        /// conversion, gives default(T), while errors from the query itself propagate. With
        /// openclose false the connection must already be open; with true it must be closed, since
        /// Open on an open connection throws.
        /// </summary>
        public static T DoSql<T>(SqlConnection connection, string sql, bool openclose)
        {
            T result = default(T);
            using (SqlCommand query = connection.CreateCommand())
            {
                query.CommandText = sql;

                if (openclose)
                { connection.Open(); }

                try
                {
                    using (SqlDataReader reader = query.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            try
                            {
                                return (T)Convert.ChangeType(reader[0], typeof(T));
                            }
                            catch { }
                        }
                    }
                }
                finally
                {
                    if (openclose)
                    { connection.Close(); }
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same openclose rules as DoSql and discards the count that ExecuteNonQuery
        /// returns.
        /// </summary>
        public static void DoExecute(SqlConnection connection, string sql, bool openclose)
        {
            using (SqlCommand query = connection.CreateCommand())
            {
                query.CommandText = sql;

                if (openclose)
                    connection.Open();

                try
                {
                    query.ExecuteNonQuery();
                }
                finally
                {
                    if (openclose)
                        connection.Close();
                }
            }
        }

        /// <summary>
        /// Wraps sql as a subquery: "select * from t where x = 1" becomes "select 1 where exists
        /// (select * from t where x = 1)", which returns a row only when the inner query has one.
        /// sql must therefore be valid inside EXISTS.
        /// </summary>
        public static bool Exists(SqlConnection connection, string sql, bool openclose)
        {
            bool result = default(bool);
            using (SqlCommand query = connection.CreateCommand())
            {
                query.CommandText = "select 1 where exists ("+sql+")";

                if (openclose)
                { connection.Open(); }

                try
                {
                    using (SqlDataReader reader = query.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            try
                            {
                                return true;
                            }
                            catch { }
                        }
                    }
                }
                finally
                {
                    if (openclose)
                    { connection.Close(); }
                }
            }
            return result;
        }


        /// <summary>
        /// Maps each row with readerfunction. A row whose mapping throws is skipped silently, so
        /// the list can hold fewer items than there are rows. Errors from running sql propagate.
        /// </summary>
        public static List<T> GetData<T>(SqlConnection connection, string sql, Func<SqlDataReader, T> readerfunction, bool openclose)
        {
            List<T> result = new List<T>();
            using (SqlCommand query = connection.CreateCommand())
            {
                query.CommandText = sql;

                if (openclose)
                { connection.Open(); }

                try
                {
                    using (SqlDataReader reader = query.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                result.Add(readerfunction(reader));
                            }
                            catch { }
                        }
                    }
                }
                finally
                {
                    if (openclose)
                    { connection.Close(); }
                }
            }
            return result;
        }

        /// <summary>
        /// timeout is the CommandTimeout in seconds, where 0 means no limit.
        /// </summary>
        public static List<T> GetData<T>(SqlConnection connection, string sql, Func<SqlDataReader, T> readerfunction, bool openclose, int timeout)
        {
            List<T> result = new List<T>();
            using (SqlCommand query = connection.CreateCommand())
            {
                query.CommandTimeout = timeout;
                query.CommandText = sql;
                if (openclose)
                { connection.Open(); }

                try
                {
                    using (SqlDataReader reader = query.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                result.Add(readerfunction(reader));
                            }
                            catch { }
                        }
                    }
                }
                finally
                {
                    if (openclose)
                    { connection.Close(); }
                }
            }
            return result;
        }

        /// <summary>
        /// Only ExecuteReaderAsync is awaited; Open and the row loop run synchronously.
        /// </summary>
        public static async Task<List<T>> GetDataAsync<T>(SqlConnection connection, string sql, Func<SqlDataReader, T> readerfunction, bool openclose, int timeout)
        {
            List<T> result = new List<T>();
            using (SqlCommand query = connection.CreateCommand())
            {
                query.CommandText = sql;
                query.CommandTimeout = timeout;
                if (openclose)
                { connection.Open(); }

                try
                {
                    using (SqlDataReader reader = await query.ExecuteReaderAsync())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                result.Add(readerfunction(reader));
                            }
                            catch { }
                        }
                    }
                }
                finally
                {
                    if (openclose)
                    { connection.Close(); }
                }
            }
            return result;
        }

        /// <summary>
        /// Works like the overload above but keeps the default command timeout of 30 seconds.
        /// </summary>
        public static async Task<List<T>> GetDataAsync<T>(SqlConnection connection, string sql, Func<SqlDataReader, T> readerfunction, bool openclose)
        {
            List<T> result = new List<T>();
            using (SqlCommand query = connection.CreateCommand())
            {
                query.CommandText = sql;
                if (openclose)
                { connection.Open(); }

                try
                {
                    using (SqlDataReader reader = await query.ExecuteReaderAsync())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                result.Add(readerfunction(reader));
                            }
                            catch { }
                        }
                    }
                }
                finally
                {
                    if (openclose)
                    { connection.Close(); }
                }
            }
            return result;
        }

        /// <summary>
        /// Fills a DataSet through a SqlDataAdapter into a table named SqlData and returns its XML,
        /// such as
        /// &lt;NewDataSet&gt;&lt;SqlData&gt;&lt;Col&gt;1&lt;/Col&gt;&lt;/SqlData&gt;&lt;/NewDataSet&gt;.
        /// A column that holds DBNull is left out of its row's element. With openclose false and
        /// the connection closed, Fill opens and closes the connection by itself.
        /// </summary>
        public static XmlDocument GetDataAsXml(SqlConnection connection, string sql, bool openclose)
        {
            using (SqlCommand query = connection.CreateCommand())
            {
                query.CommandText = sql;

                if (openclose)
                { connection.Open(); }

                XmlDocument result;

                try
                {
                    var dataAdapter = new SqlDataAdapter(sql, connection);
                    var dataSet = new DataSet();
                    dataAdapter.Fill(dataSet, "SqlData");
                    result = new XmlDocument();
                    result.LoadXml(dataSet.GetXml());
              
                }
                finally
                {
                    if (openclose)
                    { connection.Close(); }
                }
                return result;
            }
        }

        /// <summary>
        /// Opens DbConnection itself, so the connection must be closed on entry. The command waits
        /// up to 480 seconds. Any error while running or loading returns null instead of throwing,
        /// and the connection is closed either way.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            SqlConnection con =DbConnection;
            using (SqlCommand cmd = new SqlCommand(sql,con))
            {
                con.Open();
                try 
                {
                    cmd.CommandTimeout = 480;    // timeout
                    SqlDataReader dr = cmd.ExecuteReader();  // execute and retrieve
                    DataTable dt = new DataTable();
                    dt.Load(dr);
                    return dt;
                }
                catch  (Exception)
                {
                    return null;
                }
                finally
                {
                    con.Close();
                }
            }
        }


        /// <summary>
        /// Returns the rows affected as reported by SQL Server. DbConnection is closed again also
        /// after an exception.
        /// </summary>
        public int UpdateDB(string sql)
        {
            // The connection is opened before the try, so a failure to open propagates without a
            // close. ExecuteNonQuery gives -1 for statements other than INSERT, UPDATE and DELETE,
            // and when SET NOCOUNT ON is in effect.
            SqlConnection con = DbConnection;
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                con.Open();
                try
                {
                    cmd.CommandTimeout = 480;
                    cmd.CommandType = CommandType.Text;
                    int amount = cmd.ExecuteNonQuery();
                    return amount;
                }
                finally
                {
                    con.Close();
                }
            }
        }
    }

}
