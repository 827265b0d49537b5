/*
 * Reads and writes archive blobs in SQL Server tables, using connections made by a factory that
 * each constructor registers in the container named "BrReaderDB". The load methods select a blob
 * by id and parse each returned row into a BrData through DelphiStreamUtil.ReadArchive. Save and
 * CopyToDatabase first replace the first object's content with settings text encoded as code page
 * 1252. They then serialize every object as signature plus type, Id, Caption, length and bytes,
 * check whether the ForrDef row exists, and insert or update its archive. CreateCopy inserts a
 * missing row before calling Save, which updates existing rows only. Each method opens and
 * disposes its own connections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using KonvToolbox;

namespace KonvBririZaToolbox.BrReader
{
    public class BrReader

    {
        /// <summary>
        /// Every database method takes a new connection from this container and disposes it in a
        /// using block.
        /// </summary>
        private readonly IoC _ioccontainer;
        /// <summary>
        /// With integrated false, user and psw form a SQL Server login; with true, Integrated
        /// Security is used and user and psw are ignored. Persist Security Info=False keeps the
        /// password out of ConnectionString once the connection has opened.
        /// </summary>
        public BrReader(string server, string database, string user, string psw, bool integrated = false)
        {
            _ioccontainer = IocHandler.Instance.GetIoC("BrReaderDB");
            // UnRegister comes before Register so that this constructor's factory takes the place
            // of any SqlConnection registration already in the container; the lambda builds a new
            // SqlConnection on each call.
            _ioccontainer.UnRegister<SqlConnection>();
            _ioccontainer.Register<SqlConnection>(c => integrated == false ? new SqlConnection(
                "Persist Security Info=False;User ID=" + user + ";Password=" +
                psw + ";Initial Catalog=" + database + ";Data Source=" + server)
                : new SqlConnection("Persist Security Info=False;Integrated Security=True;Initial Catalog=" + database +
                                    ";Data Source=" + server));
        }
        public BrReader(string conectionstring)
        {
            _ioccontainer = IocHandler.Instance.GetIoC("BrReaderDB");
            _ioccontainer.UnRegister<SqlConnection>();
            _ioccontainer.Register<SqlConnection>(c => new SqlConnection(conectionstring));
        }
        /// <summary>
        /// Returns one BrData per Forrdef row with this ForrDefID, parsed from the forrdefarkiv
        /// blob; no matching row gives an empty list. NOLOCK reads without shared locks, so
        /// uncommitted rows can be returned.
        /// </summary>
        public List<BrData> LoadById(int id)
        {
            var list = new List<BrData>();
            using (var conn = _ioccontainer.Create<SqlConnection>())
            {
                var command = new SqlCommand("Select forrdefarkiv from Forrdef (NOLOCK) where ForrDefID = " + id, conn);
                conn.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        Stream datablob = reader.GetStream(0);
                        list.Add(DelphiStreamUtil.ReadArchive(datablob));
                    }
                conn.Close();
            }

            return list;
        }
        /// <summary>
        /// Reads archives stored on ForrStat rows with this ForrStatID; a row whose Navn is NULL
        /// adds nothing to the list.
        /// </summary>
        public List<BrData> LoadByForrStatId(int id)
        {
            var list = new List<BrData>();
            using (var conn = _ioccontainer.Create<SqlConnection>())
            {
                var command = new SqlCommand("Select forrdefarkiv,Navn from ForrStat (NOLOCK) where ForrStatID = " + id, conn);
                conn.Open();

                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        if (!Convert.IsDBNull(reader.GetValue(1)))
                        {
                            Stream datablob = reader.GetStream(0);
                            string name = reader.GetString(1);
                            list.Add(DelphiStreamUtil.ReadArchive(datablob));
                        }

                    }
                conn.Close();
            }
            return list;
        }
        /// <summary>
        /// The subquery takes the forrdefid of one ForrStat row with this ForrStatID, using TOP 1
        /// with no ORDER BY, so the row picked is not fixed when several match. No match makes the
        /// subquery NULL, nothing equals it, and the list is empty; Forrdef rows with NULL Navn are
        /// skipped.
        /// </summary>
        public List<BrData> LoadforrDefByForrStatId(int id)
        {
            var list = new List<BrData>();
            using (var conn = _ioccontainer.Create<SqlConnection>())
            {
                var command = new SqlCommand("Select forrdefarkiv,Navn from forrdef (NOLOCK) where forrdefid = (select top 1 forrdefid from ForrStat (NOLOCK) where ForrStatID = " + id + ")", conn);
                conn.Open();

                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        if (!Convert.IsDBNull(reader.GetValue(1)))
                        {
                            Stream datablob = reader.GetStream(0);
                            string name = reader.GetString(1);
                            list.Add(DelphiStreamUtil.ReadArchive(datablob));
                        }
                    }
                conn.Close();
            }
            return list;
        }
        /// <summary>
        /// Reads only list2[0], so list2 must not be empty. Its DataList keys are joined into one
        /// string and its values into another, each item followed by ";::;", and antal counts the
        /// items: keys A, B with values 1, 2 give "A;::;B;::;", "1;::;2;::;" and 2.
        /// </summary>
        public void WriteToTemporaryTable(List<KeyValuePair<string, TuObjektMappe>> list2, int id)
        {
            StringBuilder col1 = new StringBuilder("");
            StringBuilder col2 = new StringBuilder("");
            int antal = 0;
            foreach (KeyValuePair<string, string> x in list2[0].Value.DataList)
            {

                col1.Append(x.Key);
                col1.Append(";::;");
                col2.Append(x.Value);
                col2.Append(";::;");
                antal += 1;
            }

            // The table is dropped if present and recreated, so after each call it holds just the
            // one row inserted below, with TempDataID starting again at 1.
            string sqlFormattedDate2 = "if exists (select * from INFORMATION_SCHEMA.TABLES where TABLE_NAME = 'KonvTempForrData') begin DROP TABLE KonvTempForrData end";
            string sqlFormattedDate3 = $"create table KonvTempForrData (TempDataID int identity(1,1), ForrDefID int, DataCol1 varchar(max), DataCol2 varchar(max), Antal int)";
            string sqlFormattedDate = $"insert into KonvTempForrData values({id}, @Col1, @Col2, @Antal)";
            using (var conn = _ioccontainer.Create<SqlConnection>())
            {
                conn.Open();
                var command = new SqlCommand(sqlFormattedDate2, conn);
                command.ExecuteNonQuery();
                command = new SqlCommand(sqlFormattedDate3, conn);
                command.ExecuteNonQuery();
                var paramCol1 = new SqlParameter("Col1", SqlDbType.NVarChar)
                {
                        Value = col1.ToString(),
                };

                var paramCol2 = new SqlParameter("Col2", SqlDbType.NVarChar)
                {

                        Value = col2.ToString()
                };

                var paramAntal = new SqlParameter("Antal", SqlDbType.Int)
                {

                        Value = antal
                };

                SqlCommand sqlCommand = new SqlCommand(sqlFormattedDate, conn)
                {
                        Parameters =
                    {
                        paramCol1,
                        paramCol2,
                        paramAntal
                    }
                };
                var returnInt = sqlCommand.ExecuteNonQuery();
                conn.Close();
            }

        }

        /// <summary>
        /// Stores list1, with list2 as its first module and s as the first object's content, as the
        /// archive of ForrDef row id. A missing row is inserted with navn and fg; an existing one
        /// has only ForrDefArkiv replaced. The caller's list1[0] and first object are changed in
        /// place. Any exception is caught and returned inside the error text, which includes
        /// ex.ToString().
        /// </summary>
        public string CopyToDatabase(string s, List<KeyValuePair<string, TuObjektMappe>> list2, List<List<KeyValuePair<string, TuObjektMappe>>> list1, int id, string fg, string navn)
        {
            string returntext;
            try
            {
                // Code page 1252 turns characters it cannot represent into '?'.
                var settings = new MemoryStream(Encoding.GetEncoding(1252).GetBytes(s))
                {
                        Position = 0
                };
                // A null list makes ?. yield null, and null > 0 is false, so null and empty lists
                // both return the input error.
                if (list2?.Count > 0 && list1?.Count > 0)
                {
                    // x.Value is a reference, so assigning ObjektStream changes the object inside
                    // list2; after list1[0] = list2 that object is the first record written.
                    var x = list2[0];
                    x.Value.ObjektStream = settings;

                    list1[0] = list2;
                    x = list2[0];
                    x.Value.ObjektStream.Position = 0;

                    //file structure
                    Stream content = new MemoryStream();
                    content.SetLength(0);
                    // The signature comes first. Then, for every object of every module in order,
                    // come its type, Id, Caption, content length and content;
                    // DelphiStreamUtil.ReadArchive reads the same sequence back.
                    ValdafenDelphiSysStream.StreamWriteInteger(content, Convert.ToInt32(ValdafenDelphiSysArkiv.ArkivSignature1));

                    foreach (List<KeyValuePair<string, TuObjektMappe>> currentModule in list1)
                    {
                        foreach (KeyValuePair<string, TuObjektMappe> z in currentModule)
                        {
                            TuObjektMappe ny = z.Value;
                            ValdafenDelphiSysStream.StreamWriteInteger(content, Convert.ToInt32(ny.ObjektType));
                            ValdafenDelphiSysStream.StreamWriteStr(content, ny.Id);
                            ValdafenDelphiSysStream.StreamWriteStr(content, ny.Caption);
                            // Convert.ToInt32 throws OverflowException for content above
                            // int.MaxValue bytes, which the catch turns into error text.
                            ValdafenDelphiSysStream.StreamWriteInteger(content, Convert.ToInt32(ny.ObjektStream.Length));
                            // The guard is needed because CopyTo's second argument is a buffer
                            // size, not a count, and 0 throws; the call copies from Position 0 to
                            // the end.
                            if (ny.ObjektStream.Length > 0)
                            {
                                ny.ObjektStream.Position = 0;
                                ny.ObjektStream.CopyTo(content, Convert.ToInt32(ny.ObjektStream.Length));
                            }
                        }
                    }

                    content.Position = 0;
                    content.Position = 0;
                    var data = DelphiStreamUtil.ReadFully(content, content.Length);

                    // Always returns one row: 1 when a ForrDef row with this id exists, else 0,
                    // because the empty inner select gives NULL and coalesce maps it to 0.
                    string sqlFormattedDate = $"select coalesce((select 1 where exists(select * from ForrDef (NOLOCK) where ForrDefID = {id})),0)";

                    int item = 0;
                    using (var conn = _ioccontainer.Create<SqlConnection>())
                    {
                        using (var command = new SqlCommand(sqlFormattedDate, conn))
                        {
                            conn.Open();
                            using (var reader = command.ExecuteReader())
                                while (reader.Read())
                                {
                                    item = Convert.ToInt32(reader[0]);
                                }
                        }
                    }

                    if (item == 0)
                    {
                        // VALUES is positional: id, navn, fg, two nulls, the blob sixth and a
                        // final null. A null navn is stored as an empty string, a null fg as NULL.
                        string sqlformattedday = $"insert into ForrDef VALUES({id}, @navn, @fg, null, null, convert(varbinary(max), @bytes), null)";

                        var paramBLOB = new SqlParameter("@bytes", SqlDbType.VarBinary)
                        {
                                Direction = ParameterDirection.Input,
                                Size = data.Length,
                                Value = data
                        };

                        using (var conn = _ioccontainer.Create<SqlConnection>())
                        {
                            using (var command = new SqlCommand(sqlformattedday, conn))
                            {
                                conn.Open();
                                command.Parameters.Add(paramBLOB);
                                command.Parameters.AddWithValue("@navn", navn ?? "");
                                command.Parameters.AddWithValue("@fg", (object)fg ?? DBNull.Value);
                                command.ExecuteNonQuery();
                            }
                        }
                        returntext = "Forretningsgang nu oprettet.";

                    }
                    else
                    {
                        // On this branch navn and fg are not used; the row keeps its existing
                        // values.
                        string sqlformattedday = $"update ForrDef set ForrDefArkiv = @bytes where ForrDefID = {id}";

                        var paramBLOB = new SqlParameter("@bytes", SqlDbType.VarBinary)
                        {
                                Direction = ParameterDirection.Input,
                                Size = data.Length,
                                Value = data
                        };

                        using (var conn = _ioccontainer.Create<SqlConnection>())
                        {
                            using (var command = new SqlCommand(sqlformattedday, conn))
                            {
                                conn.Open();
                                command.Parameters.Add(paramBLOB);
                                command.ExecuteNonQuery();
                            }
                        }
                        returntext = "Databasen er nu opdateret.";
                    }




                }
                else
                {
                    returntext = "Inputdata fejl";
                }
            }
            catch (Exception ex)
            {
                returntext = "Der er fejl: " + ex;
            }

            return returntext;
        }

        /// <summary>
        /// Writes list2 as the archive of an existing ForrDef row and returns without writing when
        /// no such row exists. list2 needs at least one BrData holding at least one object, because
        /// GetSettings reads list2[0][0] before the count check. That object's content is replaced
        /// by its own DataList as Key=Value text, then all objects are serialized as in
        /// CopyToDatabase.
        /// </summary>
        public void Save(List<BrData> list2, int id)
        {
            string settingsstring = GetSettings(list2);
            var settings = new MemoryStream(Encoding.GetEncoding(1252).GetBytes(settingsstring))
            {
                    Position = 0
            };

            if (list2?.Count > 0)
            {

                list2[0][0].ObjektStream = settings;
                list2[0][0].ObjektStream.Position = 0;
                //file structure
                Stream content = new MemoryStream();
                content.SetLength(0);
                ValdafenDelphiSysStream.StreamWriteInteger(content, Convert.ToInt32(ValdafenDelphiSysArkiv.ArkivSignature1));

                foreach (BrData currentModule in list2)
                {
                    foreach (TuObjektMappe z in currentModule)
                    {
                        ValdafenDelphiSysStream.StreamWriteInteger(content, Convert.ToInt32(z.ObjektType));
                        ValdafenDelphiSysStream.StreamWriteStr(content, z.Id);
                        ValdafenDelphiSysStream.StreamWriteStr(content, z.Caption);
                        ValdafenDelphiSysStream.StreamWriteInteger(content, Convert.ToInt32(z.ObjektStream.Length));
                        // As in CopyToDatabase, an empty stream must not reach CopyTo with a
                        // buffer size of 0.
                        if (z.ObjektStream.Length > 0)
                        {
                            z.ObjektStream.Position = 0;
                            z.ObjektStream.CopyTo(content, Convert.ToInt32(z.ObjektStream.Length));
                        }
                    }
                }

                content.Position = 0;
                content.Position = 0;
                var data = DelphiStreamUtil.ReadFully(content, content.Length);

                string sqlFormattedDate = $"select coalesce((select 1 where exists(select * from ForrDef (NOLOCK) where ForrDefID = {id})),0)";

                int item = 0;
                using (var conn = _ioccontainer.Create<SqlConnection>())
                {
                    using (var command = new SqlCommand(sqlFormattedDate, conn))
                    {
                        conn.Open();
                        using (var reader = command.ExecuteReader())
                            while (reader.Read())
                            {
                                item = Convert.ToInt32(reader[0]);
                            }
                    }
                }

                // CreateCopy inserts the row before calling Save, so its call reaches the update.
                if (item == 0)
                {
                    return;
                }

                string sqlformattedday = $"update ForrDef set ForrDefArkiv = @bytes where ForrDefID = {id}";

                var paramBLOB = new SqlParameter("@bytes", SqlDbType.VarBinary)
                {
                        Direction = ParameterDirection.Input,
                        Size = data.Length,
                        Value = data
                };

                using (var conn = _ioccontainer.Create<SqlConnection>())
                {
                    using (var command = new SqlCommand(sqlformattedday, conn))
                    {
                        conn.Open();
                        command.Parameters.Add(paramBLOB);
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Ensures ForrDef row id exists, inserting it with navn and fg and a NULL archive when
        /// missing, then lets Save write list2 as its archive; an existing row keeps its own name
        /// and fg. Here a null fg becomes an empty string and a null navn becomes NULL.
        /// </summary>
        public void CreateCopy(List<BrData> list2, int id, string fg, string navn)
        {
            string sqlFormattedDate = $"select coalesce((select 1 where exists(select * from ForrDef (NOLOCK) where ForrDefID = {id})),0)";

            int item = 0;
            using (var conn = _ioccontainer.Create<SqlConnection>())
            {
                using (var command = new SqlCommand(sqlFormattedDate, conn))
                {
                    conn.Open();
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            item = Convert.ToInt32(reader[0]);
                        }
                }
            }

            if (item == 0)
            {
                // Column order is positional, as in CopyToDatabase: id, navn, fg, then nulls.
                string sqlformattedday = $"insert into ForrDef VALUES({id}, @navn, @fg, null, null, null, null)";

                using (var conn = _ioccontainer.Create<SqlConnection>())
                {
                    using (var command = new SqlCommand(sqlformattedday, conn))
                    {
                        conn.Open();
                        command.Parameters.AddWithValue("@fg", fg ?? "");
                        command.Parameters.AddWithValue("@navn", (object)navn ?? DBNull.Value);
                        command.ExecuteNonQuery();
                    }
                }
            }
            Save(list2, id);
        }
        /// <summary>
        /// Builds one Key=Value line per DataList entry of the first object, each ended by CRLF:
        /// A=1 and B=2 give "A=1\r\nB=2\r\n"; an empty DataList gives an empty string.
        /// </summary>
        private string GetSettings(List<BrData> list2)
        {
            TuObjektMappe settings = list2[0][0];

            StringBuilder sb2 = new StringBuilder("");
            foreach (var z in settings.DataList)
            {
                sb2.Append(z.Key);
                sb2.Append("=");
                sb2.Append(z.Value);
                sb2.Append("\r\n");
            }

            return sb2.ToString();

        }
    }
}
