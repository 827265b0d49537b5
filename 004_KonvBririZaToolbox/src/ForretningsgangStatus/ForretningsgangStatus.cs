/*
 * Holds the folders of one ForrStat row's archive blob as a list of TuObjektMappe items, and moves
 * them between the database and a binary format. A constructor registers a SqlConnection factory
 * in an IoC container. LoadById or LoadByTableNameRecordId then reads the ForrStatArkiv column and
 * passes its stream to LoadFromStream, which clears the list and parses each folder in turn.
 * GetProperty, ChangeValue, AddValue and RemoveValue find a folder by Id and edit its
 * ForrStatDataList in memory. Save serializes the list through SaveToStream and writes the bytes
 * back to the row named by ForrStatId, so that id must be set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using KonvToolbox;
using KonvBririZaToolbox.BrReader;
using KonvBririZaToolbox.Db;

namespace KonvBririZaToolbox.ForretningsgangStatus
{
    /// <summary>
    /// The list itself is the folder collection. The loading, saving and lookup methods work
    /// through inherited members such as Clear, Add and FirstOrDefault on this, in list order.
    /// </summary>
    public class ForretningsgangStatus : List<TuObjektMappe>
    {
        /// <summary>
        /// Container fetched under the "DB" key. Each constructor registers a factory on it that
        /// builds a new SqlConnection, and every database method below asks it for a connection per
        /// call.
        /// </summary>
        private readonly IoC _ioccontainer;
        public ForretningsgangStatus(string server, string database, string user, string psw, bool integrated = false)
        {
            // With integrated set, the connection string uses integrated security and leaves user
            // and psw out; otherwise it carries them as User ID and Password.
            _ioccontainer = IocHandler.Instance.GetIoC("DB");
            _ioccontainer.Register(c =>
                new SqlConnection(integrated ?
                    "Persist Security Info=False;Integrated Security=True;Initial Catalog=" + database +
                    ";Data Source=" + server
                    : "Persist Security Info=False;User ID=" + user + ";Password=" + psw + ";Initial Catalog=" +
                      database + ";Data Source=" + server));
        }

        public ForretningsgangStatus(string connectionString)
        {
            _ioccontainer = IocHandler.Instance.GetIoC("DB");
            _ioccontainer.Register(c =>
                new SqlConnection(connectionString));
        }


        #region Properties

        public int ForrStatId { get; set; }

        public int ForretningsGang { get; set; }

        public int RecordId { get; set; }

        public int AktFaseNr { get; set; }

        public int ForrDefId { get; set; }

        public string BrugerOprettet { get; set; }

        public string TabelNavn { get; set; }

        public string BrugerRettet { get; set; }

        public string BrugerAfsluttet { get; set; }

        public string BrugerAnnulleret { get; set; }

        public string Medarbejder { get; set; }

        public string Afgraensning { get; set; }

        public DateTime DatoOprettet { get; set; }

        public DateTime DatoRettet { get; set; }

        public DateTime DatoAfsluttet { get; set; }

        public DateTime DatoAnnulleret { get; set; }

        public Stream ForrStatArkiv { get; set; }

        #endregion


        /// <summary>
        /// Sets ForrStatId before loading, so the id keeps the new value even when no row matches.
        /// In that case the current folders, ForrDefId and RecordId are left as they were.
        /// </summary>
        public void LoadById(int forrStatId)
        {
            ForrStatId = forrStatId;
            LoadById();
        }

        public void LoadByTableNameRecordId(string tableName, int recordId, int forretningsgang)
        {
            // Reset to -1 so that a lookup with no matching row leaves a non-positive id and the
            // load below is skipped. The folders already held are then kept, not cleared.
            ForrStatId = -1;

            using (SqlConnection dbconnection = _ioccontainer.Create<SqlConnection>())
            using (SqlCommand readcmd = dbconnection.CreateCommand())
            {
                readcmd.CommandText =
                    "select Forrstatid from forrstat (NOLOCK) where TabelNavn = " +
                    $"{SqlHelper.ConvertToSqlString(tableName)} and recordid = {recordId} and Forretningsgang = {forretningsgang}";

                dbconnection.Open();

                SqlDataReader reader = readcmd.ExecuteReader();

                // Only the first row is used when more than one has the same table name, record id
                // and Forretningsgang.
                if (reader.Read())
                {
                    ForrStatId = reader.GetInt32(0);
                }
            }

            // A found id that is zero or negative is treated the same as no match.
            if (ForrStatId > 0)
            {
                LoadById();
            }
        }

        private void LoadById()
        {
            using (SqlConnection dbconnection = _ioccontainer.Create<SqlConnection>())
            using (SqlCommand readcmd = dbconnection.CreateCommand())
            {
                readcmd.Parameters.AddWithValue("ForrStatId", ForrStatId);

                readcmd.CommandText =
                    "SELECT ForrStatArkiv, forrdefid, recordid FROM ForrStat (NOLOCK) WHERE ForrStatId = @ForrStatId";

                dbconnection.Open();

                try
                {
                    using (SqlDataReader dataReader = readcmd.ExecuteReader())
                    {
                        // No row for this id: return before touching ForrDefId, RecordId or the
                        // list.
                        if (!dataReader.Read())
                        {
                            return;
                        }
                        ForrDefId = dataReader.GetInt32(1);
                        RecordId = dataReader.GetInt32(2);

                        // LoadFromStream replaces the folders this instance held.
                        LoadFromStream(dataReader.GetStream(0));
                    }
                }
                finally
                {
                    dbconnection.Close();
                }
            }
        }

        public void LoadFromStream(Stream arkivStream)
        {
            // The list is cleared before the length check, so an empty archive leaves no folders
            // rather than the previous ones.
            Clear();
            if (arkivStream.Length == 0)
            {
                return;
            }

            // Reading starts from the beginning, whatever position the caller left the stream at.
            arkivStream.Position = 0;

            var signature = ValdafenDelphiSysStream.StreamReadInteger(arkivStream);

            // The archive must begin with one of two signatures. Either is accepted on load, but
            // SaveToStream writes only ArkivSignature1.
            if (signature != ValdafenDelphiSysArkiv.ArkivSignature1 && signature != ValdafenDelphiSysArkiv.ArkivSignature2)
            {
                throw new Exception(ValdafenDelphiSysArkiv.Constants.SIkkeEnArkivStream);
            }

            // Each pass reads one folder record: an integer type, the Id and Caption strings, an
            // integer byte count, then that many payload bytes. The loop ends when the stream is
            // used up.
            while (arkivStream.Position < arkivStream.Length)
            {
                var mypart = new TuObjektMappe
                {
                    ObjektType = (ObjektTyper)ValdafenDelphiSysStream.StreamReadInteger(arkivStream),
                    Id = ValdafenDelphiSysStream.StreamReadStr(arkivStream),
                    Caption = ValdafenDelphiSysStream.StreamReadStr(arkivStream)
                };
                var mysize = ValdafenDelphiSysStream.StreamReadInteger(arkivStream);
                // This compares the count with the whole stream length, not with the bytes left.
                // Example: in a 100-byte stream, a count of 150 throws here. A count of 60 read at
                // position 70 passes here, but then fails the Read check below, which gets at most
                // 30 bytes.
                if (mysize > arkivStream.Length)
                {
                    throw new IOException(String.Format(ValdafenDelphiSysArkiv.Constants.SSkulleLaeseMenArkivStreamSizeErK, mysize, arkivStream.Length));
                }

                // Every folder loaded here gets its own stream, even when the count is zero, so
                // ObjektStream is set for each of them.
                mypart.ObjektStream = new MemoryStream();

                if (mysize > 0)
                {
                    byte[] data = new byte[mysize];
                    if (arkivStream.Read(data, 0, mysize) != mysize)
                        throw new IOException(String.Format(ValdafenDelphiSysArkiv.Constants.SSkulleLaeseMenArkivStreamSizeErK, mysize, arkivStream.Length));
                    mypart.ObjektStream.Write(data, 0, mysize);
                }
                // Rewind so StreamReadFullStr reads the payload from its start into Data.
                mypart.ObjektStream.Position = 0;
                mypart.Data = ValdafenDelphiSysStream.StreamReadFullStr(mypart.ObjektStream);

                Add(mypart);
            }


        }

        /// <summary>
        /// Points the instance at another ForrStat row before saving, so the current folders
        /// overwrite that row's archive.
        /// </summary>
        public void SaveId(int id)
        {
            ForrStatId = id;
            Save();
        }

        public void Save()
        {
            Stream arkivstream = SaveToStream();
            arkivstream.Position = 0;
            byte[] myArray = DelphiStreamUtil.ReadFully(arkivstream, arkivstream.Length);

            // Only an existing row is changed. If no row has this ForrStatId, the update affects
            // nothing and no error is raised.
            var sqlString = $"update ForrStat set ForrStatArkiv = @bytes where ForrStatID = {ForrStatId}";
            // The whole archive goes in as one VarBinary parameter sized to the array length.
            var sqlPar = new SqlParameter("@bytes", SqlDbType.VarBinary)
            {
                Direction = ParameterDirection.Input,
                Size = myArray.Length,
                Value = myArray
            };

            using (SqlConnection connection = _ioccontainer.Create<SqlConnection>())
            using (SqlCommand addScript = new SqlCommand(sqlString, connection))
            {
                connection.Open();
                addScript.Parameters.Add(sqlPar);
                addScript.ExecuteNonQuery();
            }
        }

        public Stream SaveToStream()
        {
            Stream
                streamOut =
                    new MemoryStream();

            streamOut.SetLength(0);
            ValdafenDelphiSysStream.StreamWriteInteger(streamOut, Convert.ToInt32(ValdafenDelphiSysArkiv.ArkivSignature1));
            // Folders are written in list order, in the same layout LoadFromStream reads, so the
            // result can be loaded back by it.
            foreach (var obj in this)
            {
                ValdafenDelphiSysStream.StreamWriteInteger(streamOut, Convert.ToInt32(obj.ObjektType));
                ValdafenDelphiSysStream.StreamWriteStr(streamOut, obj.Id);
                ValdafenDelphiSysStream.StreamWriteStr(streamOut, obj.Caption);
                // The payload comes from CreateStreamData, not from the ObjektStream filled on
                // load. Its length is written before its bytes.
                MemoryStream dataStream = obj.CreateStreamData();

                ValdafenDelphiSysStream.StreamWriteInteger(streamOut, Convert.ToInt32(dataStream.Length));

                if (dataStream.Length > 0)
                {
                    dataStream.Position = 0;
                    // The second argument of CopyTo is a buffer size, not a count. All bytes from
                    // position 0 to the end are copied.
                    dataStream.CopyTo(streamOut, Convert.ToInt32(dataStream.Length));
                }
            }

            // The stream is returned positioned at its end; Save rewinds it before reading.
            return streamOut;
        }


        /// <summary>
        /// Finds the first folder whose Id equals mappeId (ordinal, case-sensitive), then its first
        /// item with that PropName. Returns null when the folder, its data list or the item is
        /// missing.
        /// </summary>
        public DataItem GetProperty(string mappeId, string property)
        {
            TuObjektMappe myobj = this.FirstOrDefault(d => d.Id.Equals(mappeId));
            if (myobj?.ForrStatDataList != null)
            {
                DataItem myitem = myobj.ForrStatDataList.FirstOrDefault(i => i.PropName.Equals(property));
                if (myitem != null)
                {
                    return myitem;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true only when the folder and item are found and the value has been handed to
        /// SetValueFromType. A missing folder, a null data list or a missing property each return
        /// false with nothing changed.
        /// </summary>
        public bool ChangeValue(string mappeId, string property, string value)
        {
            TuObjektMappe myobj = this.FirstOrDefault(d => d.Id.Equals(mappeId));
            if (myobj?.ForrStatDataList != null)
            {
                DataItem myitem = myobj.ForrStatDataList.FirstOrDefault(i => i.PropName.Equals(property));
                if (myitem != null)
                {
                    myitem.SetValueFromType(value);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public bool ChangeValue(string mappeId, string property, string value, Brconsts toType)
        {
            TuObjektMappe myobj = this.FirstOrDefault(d => d.Id.Equals(mappeId));
            if (myobj?.ForrStatDataList != null)
            {
                DataItem myitem = myobj.ForrStatDataList.FirstOrDefault(i => i.PropName.Equals(property));
                if (myitem != null)
                {
                    // Only the enum value cast to a byte reaches GetValueFromTypeUi.
                    myitem.GetValueFromTypeUi((byte)toType, value);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Appends without checking for an item with the same PropName; if one exists, the lookups
        /// here keep finding the earlier item. Nothing happens when the folder or its list is
        /// missing.
        /// </summary>
        public void AddValue(string mappeId, DataItem property)
        {
            TuObjektMappe myobj = this.FirstOrDefault(d => d.Id.Equals(mappeId));
            if (myobj?.ForrStatDataList != null)
            {
                myobj.ForrStatDataList.Add(property);
            }
        }

        /// <summary>
        /// Removes only the first item with that PropName; any later items with the same name stay.
        /// </summary>
        public void RemoveValue(string mappeId, string property)
        {
            TuObjektMappe myobj = this.FirstOrDefault(d => d.Id.Equals(mappeId));
            if (myobj?.ForrStatDataList != null)
            {
                DataList mylist = myobj.ForrStatDataList;
                DataItem myitem = mylist.FirstOrDefault(i => i.PropName.Equals(property));
                if (myitem != null)
                {
                    mylist.Remove(myitem);
                }
            }
        }
    }
}
