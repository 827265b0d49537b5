/*
 * Reads code rows from the kode table into Kode objects, with connection setup inherited from
 * DbAware. Each public lookup passes a WHERE fragment that starts with " and", plus any
 * parameters, to LoadKoderBySql. LoadKoderBySql appends the fragment to a fixed query ending in
 * "where 1=1", opens a connection from GetConnection and maps every row it reads. No ORDER BY is
 * used, so rows come back in whatever order the database returns them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using KonvBririZaToolbox.Db;

namespace KonvBririZaToolbox.Kode
{
    public class Koder : DbAware
    {
        public Koder(string server, string database, string user, string psw, bool integrated = false) : base(server,
            database, user, psw, integrated)
        {

        }

        public Koder(string connectionString) : base(connectionString)
        {

        }


        public List<Kode> GetKoderByKodeTabel(string kodetabel)
        {
            // A null table name is sent as an empty string. It therefore matches rows whose
            // KodeTabel is empty, not rows where it is NULL.
            return LoadKoderBySql(" and KodeTabel = @KodeTabel",
                new SqlParameter("@KodeTabel", (object)kodetabel ?? string.Empty));
        }
        public List<Kode> GetKoderByKodeTabelAndGruppe(string kodetabel, int kodetabelGruppe)
        {
            // The group number is placed straight into the fragment, while the table name still
            // goes through the @KodeTabel parameter.
            return LoadKoderBySql($" and KodeTabel = @KodeTabel and KodeTabelGruppe = {kodetabelGruppe} ",
                new SqlParameter("@KodeTabel", (object)kodetabel ?? string.Empty));
        }

        public Kode GetKoderByKodeId(int kodeId)
        {
            // Returns the first row with that id, or null when none matches.
            return LoadKoderBySql($" and Kodeid = {kodeId}").FirstOrDefault();
        }

        public List<Kode> GetKoder()
        {
            // An empty fragment leaves only "where 1=1", so every row of the table is returned.
            return LoadKoderBySql(string.Empty);
        }

        private List<Kode> LoadKoderBySql(string where, params SqlParameter[] parameters)
        {
            var kodelist = new List<Kode>();
            using (SqlConnection connection = GetConnection())
            using (SqlCommand command = connection.CreateCommand())
            {
                // The 1=1 condition lets every caller's fragment begin with "and", whether or not
                // it adds filters. The parameters added next must match the names used in that
                // fragment.
                command.CommandText =
                    "select KodeId,KodeTabel,KodeTekst,KodeOrden,TagNum,TagTekst,Laast,KodeTabelGruppe,KodeDefault,Synlig, KodeTekst2 from kode (NOLOCK) where 1=1 " + where;
                command.Parameters.AddRange(parameters);
                connection.Open();
                try
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var kode = new Kode();
                            // Each column is read only when it is not DBNull. A NULL leaves the
                            // property at its default: 0 for numbers, null for strings and false
                            // for flags.
                            if (!Convert.IsDBNull(reader[0]))
                            {
                                kode.KodeId = reader.GetInt32(0);
                            }
                            if (!Convert.IsDBNull(reader[1]))
                            {
                                kode.KodeTabel = reader.GetString(1);
                            }
                            if (!Convert.IsDBNull(reader[2]))
                            {
                                kode.KodeTekst = reader.GetString(2);
                            }
                            if (!Convert.IsDBNull(reader[3]))
                            {
                                kode.KodeOrden = reader.GetInt32(3);
                            }
                            if (!Convert.IsDBNull(reader[4]))
                            {
                                kode.TagNum = reader.GetInt32(4);
                            }
                            if (!Convert.IsDBNull(reader[5]))
                            {
                                kode.TagTekst = reader.GetString(5);
                            }
                            if (!Convert.IsDBNull(reader[6]))
                            {
                                // Flag columns become true only for the exact text "J"; any other
                                // value, including lower-case "j", gives false.
                                kode.Laast = reader.GetString(6) == "J";
                            }
                            if (!Convert.IsDBNull(reader[7]))
                            {
                                kode.KodeTabelGruppe = reader.GetInt32(7);
                            }
                            if (!Convert.IsDBNull(reader[8]))
                            {
                                kode.KodeDefault = reader.GetString(8) == "J";
                            }
                            if (!Convert.IsDBNull(reader[9]))
                            {
                                kode.Synlig = reader.GetString(9) == "J";
                            }
                            if (!Convert.IsDBNull(reader[10]))
                            {
                                kode.KodeTekst2 = reader.GetString(10);
                            }

                            kodelist.Add(kode);
                        }

                    }
                }
                finally
                {
                    connection.Close();
                }
            }
            return kodelist;
        }
    }



    /// <summary>
    /// Plain holder for one kode row, with one property per column selected by LoadKoderBySql and
    /// the three J flags already turned into bools.
    /// </summary>
    public class Kode
    {
        public int KodeId { get; set; }
        public string KodeTabel { get; set; }
        public string KodeTekst { get; set; }
        public int KodeOrden { get; set; }
        public int TagNum { get; set; }
        public string TagTekst { get; set; }
        public bool Laast { get; set; }
        public int KodeTabelGruppe { get; set; }
        public bool KodeDefault { get; set; }
        public bool Synlig { get; set; }
        public string KodeTekst2 { get; set; }
    }
}
