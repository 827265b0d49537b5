/*
 * Exports a stored note's content either to a file in a folder or to an in-memory stream. Both
 * Export overloads run the query from GetNoteExportSql for one note id and read at most one row.
 * They pick the content source in a fixed order: first an image in a second database when
 * ExternReferenceID is above zero, then the file named in Henvisning when Type is 3, and otherwise
 * the NoteRtf bytes returned as the data column. Any failure reaches the caller as a plain
 * Exception carrying only the original message.
 */
using KonvBririZaToolbox.Db;
using KonvBririZaToolbox.Forretningsgang;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;

namespace KonvBririZaToolbox.Note
{
    public class NoteExport : DbAware
    {
        public NoteExport(string server, string database, string user, string psw, bool integrated = false) : base(server, database, user, psw, integrated)
        {
        }

        public NoteExport(string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// Returns the full target path inside path, or an empty string when no row matches. When
        /// the chosen source has no bytes, the path is still returned even though no file was
        /// written.
        /// </summary>
        public string Export(int noteid, string path)
        {
            var returnPath = string.Empty;
            var sql = GetNoteExportSql(noteid);

            using (var sqlConnection = GetConnection())
            {
                try
                {
                    sqlConnection.Open();
                    var sqlCommand = new SqlCommand(sql, sqlConnection);

                    var dataReader = sqlCommand.ExecuteReader();
                    if (dataReader.Read())
                    {
                        var type = dataReader.SafeGet<int>("type");
                        // Cleanup turns characters that are invalid in a file name, such as path
                        // separators, into '_', so the file lands directly inside path. An
                        // existing file there is overwritten by both WriteAllBytes and File.Copy
                        // with overwrite set.
                        returnPath = Path.Combine(path, Cleanup(dataReader.SafeGet<string>("filnavn")));

                        string henv = null;
                        henv = dataReader.SafeGet<string>("Henvisning", string.Empty);
                        int extref = dataReader.SafeGet<int>("ExternReferenceID", 0);
                        int forrdefid = dataReader.SafeGet<int>("forrdefid", 0);

                        // A positive ExternReferenceID takes precedence over Type. The content
                        // then comes from the IMAGES table of a separate database whose connection
                        // details are stored in the ForretningsgangDefinition loaded by forrdefid.
                        if (extref > 0)
                        {
                            var frgdef = new ForretningsgangDefinition(ConnectionString);
                            frgdef.LoadById(forrdefid);

                            // Only the first DefinitionData entry is used. DatabaseServer,
                            // Database, Brugernavn and Kodeord fill Data Source, Initial Catalog,
                            // User ID and Password, so this branch uses SQL authentication even
                            // when the main connection is integrated.
                            var dbserver = frgdef.DefinitionData[0].GetValue("DatabaseServer", "");
                            var database = frgdef.DefinitionData[0].GetValue("Database", "");
                            var username = frgdef.DefinitionData[0].GetValue("Brugernavn", "");
                            var psw = frgdef.DefinitionData[0].GetValue("Kodeord", "");
                            var sqlStr = $"Persist Security Info=False;User ID={username};Password={psw};Initial Catalog={database};Data Source={dbserver}";

                            using (var sqlConnection2 = new SqlConnection(sqlStr))
                            {
                                string sql2 = string.Format("select imagetext, format as filExt from IMAGES (nolock) where doc_id = {0}", extref);

                                sqlConnection2.Open();
                                SqlCommand sqlCmd = new SqlCommand(sql2, sqlConnection2);
                                var imageReader = sqlCmd.ExecuteReader();
                                // Only the first IMAGES row for this doc_id is read. With no row
                                // or a NULL imagetext, nothing is written and the returned path
                                // lacks the image format.
                                if (imageReader.Read() && !Convert.IsDBNull(imageReader["imagetext"]))
                                {
                                    // The format value is appended with no separator. For example,
                                    // note 42 with NULL Filnavn and Filext gets '42.' from the
                                    // query, and the format is added to that.
                                    returnPath += imageReader.SafeGet<string>("filExt");
                                    File.WriteAllBytes(returnPath, (byte[])imageReader["imagetext"]);
                                }
                            }
                        }
                        else
                        {
                            // For Type 3 the content is copied from the path stored in Henvisning.
                            // A missing file or an empty Henvisning raises an exception naming the
                            // note id.
                            if (type == 3)
                            {
                                if (!string.IsNullOrEmpty(henv))
                                {
                                    if (File.Exists(henv))
                                    {
                                        File.Copy(henv, returnPath, true);
                                    }
                                    else
                                    {
                                        throw new Exception($"Fil til henvisning ikke fundet, noteid='{noteid}', Filnavn='{henv}'");
                                    }
                                }
                                else
                                {
                                    throw new Exception($"Fil til henvisning ikke fundet, noteid='{noteid}'");
                                }
                            }
                            else
                            {
                                // Every other type writes the NoteRtf column, aliased as data, as
                                // raw bytes. A NULL column writes nothing.
                                if (!Convert.IsDBNull(dataReader["data"]))
                                {
                                    File.WriteAllBytes(returnPath, (byte[])dataReader["data"]);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The caller receives a plain Exception with this message, without the
                    // original exception type or stack trace.
                    throw new Exception(ex.Message);
                }
            }
            return returnPath;
        }


        /// <summary>
        /// Runs the same lookup as the path overload but returns the file name paired with a
        /// stream. With no matching row the pair is (empty string, null), and with no content it is
        /// (name, null). The caller owns the returned stream.
        /// </summary>
        public KeyValuePair<string, MemoryStream> Export(int noteid)
        {
            var fileName = string.Empty;
            MemoryStream memoryStream = null;

            var sql = GetNoteExportSql(noteid);

            using (var sqlConnection = GetConnection())
            {
                try
                {
                    sqlConnection.Open();
                    var sqlCommand = new SqlCommand(sql, sqlConnection);

                    var dataReader = sqlCommand.ExecuteReader();
                    if (dataReader.Read())
                    {
                        var type = dataReader.SafeGet<int>("type");
                        // Unlike the path overload, this name is not passed through Cleanup, so it
                        // may still contain characters that are invalid in a file name.
                        fileName = dataReader.SafeGet<string>("filnavn");

                        string henv = null;
                        henv = dataReader.SafeGet<string>("Henvisning", string.Empty);
                        int extref = dataReader.SafeGet<int>("ExternReferenceID", 0);
                        int forrdefid = dataReader.SafeGet<int>("forrdefid", 0);

                        if (extref > 0)
                        {
                            var frgdef = new ForretningsgangDefinition(ConnectionString);
                            frgdef.LoadById(forrdefid);

                            var dbserver = frgdef.DefinitionData[0].GetValue("DatabaseServer", "");
                            var database = frgdef.DefinitionData[0].GetValue("Database", "");
                            var username = frgdef.DefinitionData[0].GetValue("Brugernavn", "");
                            var psw = frgdef.DefinitionData[0].GetValue("Kodeord", "");
                            var sqlStr = $"Persist Security Info=False;User ID={username};Password={psw};Initial Catalog={database};Data Source={dbserver}";

                            using (var sqlConnection2 = new SqlConnection(sqlStr))
                            {
                                var sql2 = string.Format("select imagetext, format as filExt from IMAGES (nolock) where doc_id = {0}", extref);

                                sqlConnection2.Open();
                                var sqlCmd = new SqlCommand(sql2, sqlConnection2);
                                var imageReader = sqlCmd.ExecuteReader();
                                if (imageReader.Read() && !Convert.IsDBNull(imageReader["imagetext"]))
                                {
                                    var bytes = ((byte[]) imageReader["imagetext"]);
                                    fileName = fileName + imageReader.SafeGet<string>("filExt");
                                    memoryStream = new MemoryStream(bytes);
                                }
                            }
                        }
                        else
                        {
                            if (type == 3)
                            {
                                if (!string.IsNullOrEmpty(henv))
                                {
                                    if (File.Exists(henv))
                                    {
                                        if (File.Exists(henv))
                                        {
                                            // The stream is sized to the file length and filled
                                            // through its internal buffer, so its Position stays 0
                                            // and the caller reads from the start.
                                            using (FileStream fileToRead = File.OpenRead(henv))
                                            {
                                                memoryStream = new MemoryStream();
                                                memoryStream.SetLength(fileToRead.Length);
                                                fileToRead.Read(memoryStream.GetBuffer(), 0, (int)fileToRead.Length);
                                            }

                                        }
                                    }
                                    else
                                    {
                                        throw new Exception($"Fil til henvisning ikke fundet, noteid='{noteid}', Filnavn='{henv}'");
                                    }
                                }
                                else
                                {
                                    throw new Exception($"Fil til henvisning ikke fundet, noteid='{noteid}'");
                                }
                            }
                            else
                            {
                                if (!Convert.IsDBNull(dataReader["data"]))
                                {
                                    memoryStream = new MemoryStream((byte[])dataReader["data"]);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return new KeyValuePair<string, MemoryStream>(fileName, memoryStream);
        }


        private void TjekFieldDefined(int fieldnoType, string param)
        {
            if (fieldnoType <= 0)
            {
                throw new ArgumentNullException(param, "Feltnavn skal være defineret i export SQL ");
            }
        }

        /// <summary>
        /// Replaces each character listed by Path.GetInvalidFileNameChars with '_'. For example,
        /// 'a/b:c.txt' becomes 'a_b_c.txt' on Windows, where '/' and ':' are both invalid.
        /// </summary>
        private string Cleanup(string input)
        {
            return Path.GetInvalidFileNameChars().Aggregate(input, (current, c) => current.Replace(c, '_'));
        }

        /// <summary>
        /// The aliases type, filnavn, Henvisning, data, ExternReferenceID and forrdefid are the
        /// column names both Export overloads read, so renaming any of them breaks the readers.
        /// </summary>
        public string GetNoteExportSql(int noteid)
        {
            var sb = new StringBuilder();
 
            sb.AppendLine("SELECT NoteID, ");
            sb.AppendLine("       Type, ");
            // When Filnavn is NULL, a name is built from the note id and Type. Note 42 becomes
            // '42.rtf' for Type 1, '42.ole' for Type 2 and '42.txt' for Type 7. Any other type
            // gives '42.' followed by Filext, or just '42.' when Filext is NULL.
            sb.AppendLine("       coalesce(filnavn,(CAST(Noteid AS VARCHAR(MAX))  + '.' + CASE Type");
            sb.AppendLine("                                                                              WHEN 1");
            sb.AppendLine("                                                                              THEN 'rtf'");
            sb.AppendLine("                                                                              WHEN 2");
            sb.AppendLine("                                                                              THEN 'ole'");
            sb.AppendLine("                                                                              WHEN 7");
            sb.AppendLine("                                                                              THEN 'txt'");
            sb.AppendLine("                                                                              ELSE COALESCE(Filext, '')");
            sb.AppendLine("                                                                          END)) AS filnavn, ");
            sb.AppendLine("	  Henvisning, NoteRtf as data, ExternReferenceID, ");
            // forrdefid does not depend on the note. It is one forrdef row whose ForretningsGang
            // is a kode of table 'Forretningsgang' in the listed group, or 0 when none exists, and
            // only the external-reference branch uses it.
            sb.AppendLine(" coalesce((select top 1 forrdefid from forrdef (NOLOCK) where ForretningsGang in (select kodeid from kode (NOLOCK) where kodetabel = 'Forretningsgang' and kodetabelgruppe in (53))),0) as forrdefid");

            sb.AppendLine("FROM Note (NOLOCK)");

            sb.AppendLine($"Where noteid = {noteid} ");

            return sb.ToString();
        }
    }
}
