/*
 * Inserts one Note row built from the Note object given to the constructor. Import opens a
 * connection from the DbAware base, creates a command from the fixed INSERT text of
 * GetNoteInsertSql, binds every value through MapNoteToParams and requires exactly one affected
 * row. The parameter names added in MapNoteToParams must match the placeholders in the INSERT text
 * one for one. A placeholder with no matching parameter makes the command fail.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KonvBririZaToolbox.Db;

namespace KonvBririZaToolbox.Note
{
    public class NoteImport : DbAware
    {
        /// <summary>
        /// The note is fixed at construction, so repeated Import calls insert the same values,
        /// including the same caller-chosen noteid.
        /// </summary>
        private readonly Note _note;

        public NoteImport(string server, string database, string user, string psw, Note note, bool integrated = false) : base(server, database, user, psw, integrated)
        {
            _note = note;
        }

        public NoteImport(string connectionString, Note note) : base(connectionString)
        {
            _note = note;
        }

        public void Import()
        {
            var sql = GetNoteInsertSql();

            using (var sqlConnection = GetConnection())
            {
                try
                {
                    sqlConnection.Open();
                    var sqlCommand = new SqlCommand(sql, sqlConnection);
                    MapNoteToParams(_note, sqlCommand);
                    // A count other than 1 throws. The catch below rewraps this and any
                    // SqlException, so the caller gets only the message text in a plain Exception.
                    if (sqlCommand.ExecuteNonQuery() != 1)
                    {
                        throw new Exception("Error: Note blev ikke gemt.");
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Adds one parameter per INSERT column and executes nothing itself.
        /// </summary>
        public void MapNoteToParams(Note note, SqlCommand cmd)
        {

            cmd.Parameters.Add(new SqlParameter{ ParameterName = "@noteid" , DbType = DbType.Int32, Value = note.NoteId});
            // Null reference values are replaced with DBNull, because a parameter whose Value is
            // null counts as not supplied.
            cmd.Parameters.Add(new SqlParameter{ ParameterName = "@tabelnavn" , DbType = DbType.String, Value = note.TabelNavn ?? Convert.DBNull });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@recordid", DbType = DbType.Int32, Value = note.RecordId });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@dato", DbType = DbType.DateTime, Value = note.Dato });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@brugerinit", DbType = DbType.String, Value = note.BrugerInit ?? Convert.DBNull });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@notetype", DbType = DbType.Int32, Value = note.NoteType });
            // NoteRTF gets an explicit VarBinary type, so a null byte array is sent as a binary
            // NULL.
            cmd.Parameters.Add(new SqlParameter("@NoteRTF", SqlDbType.VarBinary));
            cmd.Parameters["@NoteRTF"].Value = note.NoteRTF ?? Convert.DBNull;
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@NoteFoersteLinie", DbType = DbType.String, Value = note.NoteFoersteLinie ?? Convert.DBNull });
            // Booleans are stored as the strings 'J' and 'N'. For example, Skrivebeskyttet = true
            // binds 'J'.
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@OLEObjectJN", DbType = DbType.String, Value = note.OLEObjectJN ? "J" : "N" });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@Skrivebeskyttet", DbType = DbType.String, Value = note.Skrivebeskyttet ? "J" : "N" });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@ScanId", DbType = DbType.Int32, Value = note.ScanId ?? Convert.DBNull });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@Bemaerkning", DbType = DbType.String, Value = note.Bemaerkning ?? Convert.DBNull });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@Filnavn", DbType = DbType.String, Value = note.Filnavn ?? Convert.DBNull });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@Type", DbType = DbType.Int32, Value = note.Type });
            // MIMEType and FilExt come from the Filnavn setter, so a note whose Filnavn was never
            // set binds NULL for both.
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@MIMEType", DbType = DbType.String, Value = note.MIMEType ?? Convert.DBNull });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@FilExt", DbType = DbType.String, Value = note.FilExt ?? Convert.DBNull });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@AttachmentJN", DbType = DbType.String, Value = note.AttachmentJN ? "J" : "N" });
            // Dato, OprettetDato and RettetDato are non-nullable, and the default DateTime value
            // lies below the range of SQL datetime, so each must be set before Import.
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@OprettetDato", DbType = DbType.DateTime, Value = note.OprettetDato });
            // Unlike the other strings, OprettetAf and RettetAf are bound as they are, with no
            // DBNull substitution.
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@OprettetAf", DbType = DbType.String, Value = note.OprettetAf});
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@RettetDato", DbType = DbType.DateTime, Value = note.RettetDato });
            cmd.Parameters.Add(new SqlParameter { ParameterName = "@RettetAf", DbType = DbType.String, Value = note.RettetAf });
        }

        /// <summary>
        /// Columns and placeholders are in matching order. noteid is supplied explicitly, so the id
        /// comes from the Note rather than from the database.
        /// </summary>
        public string GetNoteInsertSql()
        {
            return @"INSERT INTO Note (noteid, tabelnavn, recordid, dato, brugerinit, notetype,
                        NoteRTF, NoteFoersteLinie, OLEObjectJN, Skrivebeskyttet, ScanId,
                        Bemaerkning, Filnavn, Type, MIMEType, FilExt, AttachmentJN,
                        OprettetDato, OprettetAf, RettetDato, RettetAf
                )  VALUES (@noteid, @tabelnavn, @recordid, @dato, @brugerinit, @notetype,
                        @NoteRTF, @NoteFoersteLinie, @OLEObjectJN, @Skrivebeskyttet, @ScanId,
                        @Bemaerkning, @Filnavn, @Type, @MIMEType, @FilExt, @AttachmentJN,
                        @OprettetDato, @OprettetAf, @RettetDato, @RettetAf) ";
        }
    }
}
