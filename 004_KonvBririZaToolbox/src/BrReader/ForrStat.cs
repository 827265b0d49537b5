/*
 * Reads and writes ForrStat rows in SQL Server. Each ForrStat holds a guide archive linked to a
 * Lejer row, and all access goes through ADO.NET connections created by the "DB" IoC container.
 * The read path first resolves a ForrDefId by running sp_AktForrDef for a lejemaal or lejer. It
 * then picks the ForrStat with the highest ForrStatId, either as archive bytes or, for ids, with a
 * search that widens from lease to ejendom to selskab to any. The Create and Copy methods get the
 * lease numbers from FaellesOpdateringLeases, lejemaal or lejer rows, then check or insert a Lejer
 * and insert a ForrStat inside a transaction. They return the id from sp_GetNextId. A constructor
 * must run first, because it sets the connection string that every factory-made connection reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using KonvToolbox;
using KonvBririZaToolbox.Kode;

namespace KonvBririZaToolbox.BrReader
{
	/// <summary>
	/// Apart from the container and the static connection string, instances keep no state between
	/// calls. Each public method opens, uses and closes its own connections, so the calls can be
	/// made in any order once the object is constructed.
	/// </summary>
	public class ForrStat
	{
		/// <summary>
		/// The field is static, so every ForrStat instance shares one value. The registered factory
		/// reads it each time Create runs, so constructing a second instance with other settings
		/// also changes where connections of earlier instances go. The two CopyGuide methods also
		/// pass it to Koder.
		/// </summary>
		static string _connectionString = string.Empty;
		/// <summary>
		/// Named container "DB" from the IocHandler singleton. Both constructors register a
		/// SqlConnection factory on it, and every method gets a fresh connection from it through
		/// Create.
		/// </summary>
		private readonly IoC _ioccontainer;

		/// <summary>
		/// Integrated mode ignores user and psw. Both branches set Persist Security Info=False, the
		/// standard SqlClient keyword that keeps the password out of the ConnectionString reported
		/// by an open connection.
		/// </summary>
		private void DoconnectionString(string server, string database, string user, string psw, bool integrated = false)
		{
			if (integrated)
			{
				_connectionString = "Persist Security Info=False" +
									";Integrated Security=True" +
									";Initial Catalog=" + database +
									";Data Source=" + server;
			}
			else
			{
				_connectionString = "Persist Security Info=False" +
									";User ID=" + user +
									";Password=" + psw +
									";Initial Catalog=" + database +
									";Data Source=" + server;
			}
		}

		/// <summary>
		/// The connection string is built before the factory is registered, although the lambda
		/// only reads it later, when Create is called.
		/// </summary>
		public ForrStat(string server, string database, string user, string psw, bool integrated = false)
		{
			DoconnectionString(server, database, user, psw, integrated);
			_ioccontainer = IocHandler.Instance.GetIoC("DB");
			_ioccontainer.Register<SqlConnection>(c => new SqlConnection(_connectionString));
		}

		/// <summary>
		/// The given string is used as-is, with no parsing or checking here.
		/// </summary>
		public ForrStat(string connectionstring)
		{
			_connectionString = connectionstring;
			_ioccontainer = IocHandler.Instance.GetIoC("DB");
			_ioccontainer.Register<SqlConnection>(c => new SqlConnection(_connectionString));
		}

		/// <summary>
		/// Will find latest forrstat record of indflyt/forr for given FaellesOpdateringLeasesId
		/// </summary>
		/// <param name="faellesOpdateringsLeasesId">parameter</param>
		/// <returns></returns>
		public int? GetTemplateId(int faellesOpdateringsLeasesId)
		{
			// Maps a FaellesOpdateringLeases row to its Sel, Afd and Lejemaal, then delegates to
			// the three-number GetTemplateId. That method opens a second connection while this
			// reader is still open. A missing leases row returns null instead of throwing.
			using (var connection = _ioccontainer.Create<SqlConnection>())
			using (var command = connection.CreateCommand())
			{
				command.Parameters.AddWithValue("FaellesOpdateringLeasesId", faellesOpdateringsLeasesId);
				command.CommandText =
@"
                    SELECT
                        Sel,
                        Afd,
                        Lejemaal
                    FROM FaellesOpdateringLeases (NOLOCK)
                    WHERE FaellesOpdateringLeasesId = @FaellesOpdateringLeasesId
                ";
				connection.Open();
				try
				{
					using (var reader = command.ExecuteReader())
					{
						if (!reader.Read())
							return null;

						// The column order Sel, Afd, Lejemaal maps to selskabNr, ejendomNr and
						// lejemaalNr. GetInt32 throws if any of these columns is NULL.
						return GetTemplateId(reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2));
					}
				}
				finally
				{
					connection.Close();
				}
			}
		}

		/// <summary>
		/// Will find latest forrstat record of indflyt/forr for given FaellesOpdateringLeasesId
		/// </summary>
		/// <param name="faellesOpdateringsLeasesId">parameter</param>
		/// <returns></returns>
		public byte[] GetTemplate(int faellesOpdateringsLeasesId)
		{
			// Same leases lookup as the id variant above, but it returns the archive bytes from
			// the three-number GetTemplate, which searches group 1 for the exact lease.
			using (var connection = _ioccontainer.Create<SqlConnection>())
			using (var command = connection.CreateCommand())
			{
				command.Parameters.AddWithValue("FaellesOpdateringLeasesId", faellesOpdateringsLeasesId);
				command.CommandText =
@"
                    SELECT
                        Sel,
                        Afd,
                        Lejemaal
                    FROM FaellesOpdateringLeases (NOLOCK)
                    WHERE FaellesOpdateringLeasesId = @FaellesOpdateringLeasesId
                ";
				connection.Open();
				try
				{
					byte[] templateArchive;
					using (var reader = command.ExecuteReader())
					{
						if (!reader.Read())
							return null;

						// The result is stored before the reader's using block ends, so the reader
						// is disposed before the connection is closed in finally.
						templateArchive = GetTemplate(reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2));
					}

					return templateArchive;
				}
				finally
				{
					connection.Close();
				}
			}
		}

		/// <summary>
		/// Will find latest forrstat record of indflyt/forr for given selskabNr, ejendomNr and lejemaalNr
		/// </summary>
		/// <param name="selskabNr">parameter</param>
		/// <param name="ejendomNr">parameter</param>
		/// <param name="lejemaalNr">parameter</param>
		/// <returns></returns>
		public byte[] GetTemplate(int selskabNr, int ejendomNr, int lejemaalNr)
		{
			// One open connection serves both helpers. GetForrDefId uses the lejemaal form (Kode
			// group 1, 'LEJEMAAL'). GetLatestArchive is called with five arguments, so it binds to
			// the overload whose kodetabelgruppe defaults to 1, which matches only the exact
			// lease.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				// The connection must be open before the helpers run, because GetLatestArchive
				// returns null for any connection that is not open.
				conn.Open();
				var data = GetLatestArchive(conn, GetForrDefId(conn, selskabNr, ejendomNr, lejemaalNr), selskabNr, ejendomNr, lejemaalNr);
				conn.Close();
				return data;
			}
		}

		/// <summary>
		/// Will find latest forrstat record of indflyt/forr for given selskabNr, ejendomNr and lejemaalNr
		/// </summary>
		/// <param name="selskabNr">parameter</param>
		/// <param name="ejendomNr">parameter</param>
		/// <param name="lejemaalNr">parameter</param>
		/// <returns></returns>
		public byte[] GetTemplate(int selskabNr, int ejendomNr, int lejemaalNr, int lejerNr)
		{
			// Uses the lejer form of GetForrDefId (Kode group 2, 'LEJER', the LejerId of all four
			// numbers) and searches the archive with kodetabelgruppe 2. lejerNr only affects the
			// ForrDefId; the archive search itself still filters by lease only.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();
				var data = GetLatestArchive(conn, GetForrDefId(conn, selskabNr, ejendomNr, lejemaalNr, lejerNr), selskabNr, ejendomNr, lejemaalNr, 2);
				conn.Close();
				return data;
			}
		}

		/// <summary>
		/// Will find latest forrstat record of indflyt/forr for given selskabNr, ejendomNr and lejemaalNr
		/// </summary>
		/// <param name="selskabNr">parameter</param>
		/// <param name="ejendomNr">parameter</param>
		/// <param name="lejemaalNr">parameter</param>
		/// <returns></returns>
		public int? GetTemplateId(int selskabNr, int ejendomNr, int lejemaalNr, int lejerNr)
		{
			// Same ForrDefId as the four-number GetTemplate, but it returns a ForrStatId from the
			// widening search in GetLatestArchiveId with group 2. The result is null when no
			// bucket has a match.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();
				var data = GetLatestArchiveId(conn, GetForrDefId(conn, selskabNr, ejendomNr, lejemaalNr, lejerNr), selskabNr, ejendomNr, lejemaalNr, 2);
				conn.Close();
				return data;
			}
		}

		/// <summary>
		/// Will find latest forrstat record of indflyt/forr for given selskabNr, ejendomNr and lejemaalNr
		/// </summary>
		/// <param name="selskabNr">parameter</param>
		/// <param name="ejendomNr">parameter</param>
		/// <param name="lejemaalNr">parameter</param>
		/// <returns></returns>
		public int? GetTemplateId(int selskabNr, int ejendomNr, int lejemaalNr)
		{
			// Group 1 counterpart of the method above. The explicit 1 equals GetLatestArchiveId's
			// default.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();
				var data = GetLatestArchiveId(conn, GetForrDefId(conn, selskabNr, ejendomNr, lejemaalNr), selskabNr, ejendomNr, lejemaalNr, 1);
				conn.Close();
				return data;
			}
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for FaellesOpdateringLeasesId
		/// </summary>
		/// <param name="faellesOpdateringsLeasesId">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <returns></returns>
		public int CreateIndflytGuide(int faellesOpdateringsLeasesId, string bruger)
		{
			// The leases row is read twice, once inside GetTemplate and once inside CreateGuide.
			// If the row is missing, GetTemplate returns null and the CreateGuide overload then
			// throws on GetInt32, because it ignores Read's result.
			return CreateGuide(faellesOpdateringsLeasesId, bruger, GetTemplate(faellesOpdateringsLeasesId));
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for FaellesOpdateringLeasesId
		/// </summary>
		/// <param name="faellesOpdateringsLeasesId">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <returns></returns>
		public int CreateIndflytGuideCopy(int faellesOpdateringsLeasesId, string bruger, bool onlyCreateGuide = false)
		{
			// The template id can be null when no ForrStat matches. CreateGuideCopy passes that
			// null on, and the copied ForretningsGang, archive and ForrDefId then come out NULL.
			return CreateGuideCopy(faellesOpdateringsLeasesId, bruger, GetTemplateId(faellesOpdateringsLeasesId), onlyCreateGuide);
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for LejemaalId
		/// </summary>
		/// <param name="lejemaalId">Parameter</param>
		/// <param name="inflyt">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <returns></returns>
		public int CreateIndflytGuideCopy(int? lejemaalId, DateTime inflyt, string bruger, int? forrstatcopyfromid, bool onlyCreateGuide = false)
		{
			// A null lejemaalId becomes 0. If no lejemaal row matches, LejerData keeps its zero
			// numbers and the copy runs for 0-0-0. CopyGuide then throws "Der mangler en lejer"
			// unless onlyCreateGuide skips that lookup.
			var l = GetLejemaal(lejemaalId.GetValueOrDefault());
			return CreateIndflytGuideCopy(l.SelskabNr, l.EjendomNr, l.LejemaalNr, inflyt, bruger, forrstatcopyfromid, onlyCreateGuide);
		}

		/// <summary>
		/// Returns the lease numbers of one lejemaal row. When no row is found, all fields stay 0
		/// instead of null. A NULL in any column makes GetInt32 throw.
		/// </summary>
		private LejerData GetLejemaal(int lejemaalId)
		{
			var data = new LejerData();

			using (var conn = _ioccontainer.Create<SqlConnection>())
			using (var cmd = conn.CreateCommand())
			{
				// The interpolated string already puts the int id into the SQL text. string.Format
				// then finds no placeholders and returns the text unchanged.
				cmd.CommandText = string.Format($"select selskabNr, EjendomNr, LejemaalNr from lejemaal (NOLOCK) where lejemaalid = {lejemaalId}");
				conn.Open();
				var reader = cmd.ExecuteReader();
				if(reader.Read())
				{
					data.SelskabNr = reader.GetInt32(0);
					data.EjendomNr = reader.GetInt32(1);
					data.LejemaalNr = reader.GetInt32(2);
				}
			}

			return data;
		}

		/// <summary>
		/// Same pattern as GetLejemaal, with LejerNr added from the lejer row. A missing row leaves
		/// all four numbers 0.
		/// </summary>
		private LejerData GetLejer(int lejerId)
		{
			var data = new LejerData();

			using (var conn = _ioccontainer.Create<SqlConnection>())
			using (var cmd = conn.CreateCommand())
			{
				// The id is inserted by interpolation as an int, so only digits and an optional
				// minus sign can reach the SQL text.
				cmd.CommandText = string.Format($"select selskabNr, EjendomNr, LejemaalNr,  LejerNr from lejer (NOLOCK) where lejerid = {lejerId}");
				conn.Open();
				var reader = cmd.ExecuteReader();
				if (reader.Read())
				{
					data.SelskabNr = reader.GetInt32(0);
					data.EjendomNr = reader.GetInt32(1);
					data.LejemaalNr = reader.GetInt32(2);
					data.LejerNr = reader.GetInt32(3);
				}
			}

			return data;
		}


		/// <summary>
		/// Creates an ForrStat for FraflytGuide for LejerId
		/// </summary>
		/// <param name="lejerId">Parameter</param>
		/// <param name="indflytDato">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <returns></returns>
		public int CreateFraflytGuideCopy(int? lejerId, DateTime indflytDato, string bruger, int? forrstatcopyfromid, bool onlyCreateGuide = false)
		{
			// A null lejerId becomes 0, and a missing lejer row gives 0-0-0-0, which the
			// lejer-checking CopyGuide rejects because it finds no Lejer.
			var l = GetLejer(lejerId.GetValueOrDefault());
			return CreateFraflytGuideCopy(l.SelskabNr, l.EjendomNr, l.LejemaalNr, l.LejerNr, indflytDato, bruger, forrstatcopyfromid, onlyCreateGuide);
		}

		/// <summary>
		/// Creates an ForrStat for FraflytGuide for an lejer
		/// </summary>
		/// <param name="selskabNr">Parameter</param>
		/// <param name="ejendomNr">Parameter</param>
		/// <param name="lejemaalNr">Parameter</param>
		/// <param name="lejerNr">Parameter</param>
		/// <param name="indflytDato">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <returns></returns>
		public int CreateFraflytGuideCopy(
			int selskabNr, int ejendomNr, int lejemaalNr, int lejerNr, DateTime indflytDato,
			string bruger, int? forrstatcopyfromid, bool onlyCreateGuide = false)
		{
			// Both callees create their own connections, so this connection does not place their
			// work in a shared transaction. It only stays open for the length of the call.
			using (SqlConnection conn = _ioccontainer.Create<SqlConnection>())
			{
                conn.Open();

                try
				{
                    // Use template from provided template ID
                    int? templateId = forrstatcopyfromid ?? GetTemplateId(selskabNr, ejendomNr, lejemaalNr, lejerNr);

					// An explicit forrstatcopyfromid wins; otherwise the id comes from the group 2
					// search for this lease. lejerNr comes after the DateTime, which selects the
					// second CopyGuide overload. That overload requires lejerNr to be the newest,
					// even-numbered Lejer and attaches the guide to it without inserting a Lejer.
					return CopyGuide(selskabNr, ejendomNr, lejemaalNr, indflytDato, lejerNr, bruger, templateId, 1, onlyCreateGuide);
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for an lejemaal
		/// </summary>
		/// <param name="selskabNr">Parameter</param>
		/// <param name="ejendomNr">Parameter</param>
		/// <param name="lejemaalNr">Parameter</param>
		/// <param name="inflyt">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <returns></returns>
		public int CreateIndflytGuideCopy(
			int selskabNr, int ejendomNr, int lejemaalNr, DateTime inflyt,
			string bruger, int? forrstatcopyfromid, bool onlyCreateGuide = false)
		{
			// As with the Fraflyt variant, the connection opened here is separate from the ones
			// used by GetTemplateId and CopyGuide.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();

				try
				{
					// Use template from provided template ID
					int? templateId = forrstatcopyfromid ?? GetTemplateId(selskabNr, ejendomNr, lejemaalNr);

					// Without lejerNr this binds to the first CopyGuide overload. That overload
					// requires the newest Lejer to be odd-numbered and inserts the next one, using
					// 2 as the KodeTabelGruppe for its LejerStatus. Any null template id is passed
					// through.
					return CopyGuide(selskabNr, ejendomNr, lejemaalNr, inflyt, bruger, templateId, 2, onlyCreateGuide);
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for FaellesOpdateringLeasesId
		/// </summary>
		/// <param name="faellesOpdateringsLeasesId">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <param name="forrstatcopyfromid">Parameter</param>
		/// <returns></returns>
		public int CreateGuideCopy(int faellesOpdateringsLeasesId, string bruger, int? forrstatcopyfromid, bool onlyCreateGuide = false)
		{
			// Takes the lease numbers and the Indflyt date from FaellesOpdateringLeases and
			// creates the guide through the first CopyGuide overload with status group 2.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();

				try
				{
					using (var cmd = conn.CreateCommand())
					{
						cmd.Parameters.AddWithValue("FaellesOpdateringLeasesId", faellesOpdateringsLeasesId);
						cmd.CommandText =
@"
                            SELECT 
                                Sel,
                                Afd,
                                Lejemaal,
                                Indflyt
                            FROM FaellesOpdateringLeases (NOLOCK)
                            WHERE FaellesOpdateringLeasesId = @FaellesOpdateringLeasesId;
                        ";

                        using (var reader = cmd.ExecuteReader())
						{
							// Read's result is ignored. With no matching row, the GetInt32 that
							// follows throws InvalidOperationException instead of returning a
							// value. CopyGuide runs on its own connection while this reader is
							// still open.
							reader.Read();
                            
                            return CopyGuide(reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2), reader.GetDateTime(3), bruger, forrstatcopyfromid, 2, onlyCreateGuide);
						}
					}
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for FaellesOpdateringLeasesId
		/// </summary>
		/// <param name="faellesOpdateringsLeasesId">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <param name="arkiv">Parameter</param>
		/// <returns></returns>
		public int CreateGuide(int faellesOpdateringsLeasesId, string bruger, byte[] arkiv)
		{
			// Same leases lookup as CreateGuideCopy, but it hands the caller's archive bytes to
			// the six-argument CreateGuide, which always inserts a new Lejer.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();

				try
				{
					using (var cmd = conn.CreateCommand())
					{
						cmd.Parameters.AddWithValue("FaellesOpdateringLeasesId", faellesOpdateringsLeasesId);
						cmd.CommandText =
@"
                            SELECT 
                                Sel,
                                Afd,
                                Lejemaal,
                                Indflyt
                            FROM FaellesOpdateringLeases (NOLOCK)
                            WHERE FaellesOpdateringLeasesId = @FaellesOpdateringLeasesId;
                        ";

						using (var reader = cmd.ExecuteReader())
						{
							// As in CreateGuideCopy, a missing row is only noticed when GetInt32
							// throws.
							reader.Read();

							return CreateGuide(reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2), reader.GetDateTime(3), bruger, arkiv);
						}
					}
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for an lejemaal
		/// </summary>
		/// <param name="selskabNr">Parameter</param>
		/// <param name="ejendomNr">Parameter</param>
		/// <param name="lejemaalNr">Parameter</param>
		/// <param name="indflytDato">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <returns></returns>
		public int CopyGuide(
			int selskabNr, int ejendomNr, int lejemaalNr, DateTime indflytDato,
			string bruger, int? forrstatcopyfromid,  int lejerstatus = 2, bool onlyCreateGuide = false)
		{
			// Inserts a new Lejer after an odd-numbered (tomgang) one, then inserts a ForrStat
			// copied from forrstatcopyfromid. Both inserts share one transaction, so either both
			// rows are written or neither is. When onlyCreateGuide is true, no Lejer is checked or
			// inserted and only the ForrStat is written.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();

				try
				{
					// If anything throws before Commit, disposing the uncommitted SqlTransaction
					// rolls back, so no lone Lejer row is left behind.
					using (var transaction = conn.BeginTransaction())
					{
						using (var insertLejerCmd = conn.CreateCommand())
						using (var findLejerCmd = conn.CreateCommand())
						using (var updateForrstatCmd = conn.CreateCommand())
						{
							// SqlClient requires every command on a connection with a pending
							// local transaction to have its Transaction set. Without it,
							// ExecuteReader or ExecuteScalar throws InvalidOperationException.
							updateForrstatCmd.Transaction = transaction;
                            // lejerId stays 0 when onlyCreateGuide skips the insert. It is not
                            // used in that case, because a fixed value replaces it below.
                            int lejerId = 0;
							int newNumberInLejemaal = 0;
							
							if (onlyCreateGuide == false)
							{
								// Make sure that LejerNr is correct & Lejer is tomgang (lejerstatustype 1)
								findLejerCmd.Transaction = transaction;
								// The newest Lejer of the lease is the one with the highest
								// LejerNr. Only its number and status are checked; earlier Lejer
								// rows are ignored.
								findLejerCmd.CommandText = "select top 1 lejernr, lejerStatus from Lejer (NOLOCK) WHERE SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr AND LejemaalNr = @LejemaalNr order by LejerNr desc";
								findLejerCmd.Parameters.AddWithValue("SelskabNr", selskabNr);
								findLejerCmd.Parameters.AddWithValue("EjendomNr", ejendomNr);
								findLejerCmd.Parameters.AddWithValue("LejemaalNr", lejemaalNr);
								//We need to get the LejerStatus from Lejer to check that it is Tomgang, tomgang lejerstatustype is 1
								var readerFindLejerCmd = findLejerCmd.ExecuteReader();
								if (readerFindLejerCmd.Read())
								{
									var lejerNr = readerFindLejerCmd.GetInt32(0);
									var lejerstate = readerFindLejerCmd.GetInt32(1);
									// The reader must be closed before the insert runs, because an
									// open SqlDataReader blocks other commands on the same
									// connection unless MARS is enabled.
									readerFindLejerCmd.Close();
										
									// Parity decides the branch. A newest LejerNr of 3 passes and
									// gets its status checked, while 4 goes straight to the "ikke
									// et tomgangslejernr." exception.
									if (lejerNr % 2 == 1 )// tomgang
									{
										//Check that the Kode is really tomgang
										Koder kd = new Koder(_connectionString);
										var kode = kd.GetKoderByKodeId(lejerstate);
										// The status KodeId is resolved through Koder, and its
										// KodeTabelGruppe must be 1. For example, a status whose
										// group is 2 throws with that code's KodeTekst.
										if (kode.KodeTabelGruppe != 1)
											throw new Exception($"Aktuelle Lejer '{selskabNr}-{ejendomNr}-{lejemaalNr}-{lejerNr}{Environment.NewLine}'skal være tomgang, aktuelt '{kode.KodeTekst}'");

										// The number after a tomgang Lejer is even, for example 3
										// → 4, which is the number the second CopyGuide overload
										// later expects for a resident.
										newNumberInLejemaal = lejerNr + 1;
									}
									else
									{
										throw new Exception($"Aktuelle Lejer har ikke et tomgangslejernr.: '{selskabNr}-{ejendomNr}-{lejemaalNr}-{lejerNr}'");
									}
								}
								else
								{
									// The reader is closed here as well, before the throw that
									// follows.
									readerFindLejerCmd.Close();
									throw new Exception($"Der mangler en lejer på lejemål '{selskabNr}-{ejendomNr}-{lejemaalNr}'");
								}


								insertLejerCmd.Transaction = transaction;

								insertLejerCmd.Parameters.AddWithValue("SelskabNr", selskabNr);
								insertLejerCmd.Parameters.AddWithValue("EjendomNr", ejendomNr);
								insertLejerCmd.Parameters.AddWithValue("LejemaalNr", lejemaalNr);
								insertLejerCmd.Parameters.AddWithValue("LejerNr", newNumberInLejemaal);
								insertLejerCmd.Parameters.AddWithValue("IndflytDato", indflytDato);
								// Only lejerstatus is formatted into the text, as an int in the
								// KodeTabelGruppe filter; all other values are parameters.
								// LejerStatus becomes the first KodeId of 'LejerStatus' in that
								// group, or NULL if there is none. OpkrMomsJN is copied from the
								// lejemaal's Momspligtig. SCOPE_IDENTITY returns the identity
								// created in this batch's scope, so identities made by triggers on
								// other tables are not picked up.
								insertLejerCmd.CommandText = string.Format(@"
                            INSERT INTO Lejer (SelskabNr, EjendomNr, LejemaalNr, IndflytDato, LejerNr, LejerStatus, OpkrMomsJN)
                            SELECT
                                @SelskabNr,
                                @EjendomNr,
                                @LejemaalNr,
                                @IndflytDato,
	                             @LejerNr,
	                            (
                                    SELECT top 1 KodeId
                                    FROM Kode (NOLOCK)
                                    WHERE KodeTabel = 'LejerStatus' AND KodeTabelGruppe = {0}
	                            ) LejerStatus,
	                            (
                                    SELECT top 1 Momspligtig
                                    FROM Lejemaal (NOLOCK)
                                    WHERE SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr AND LejemaalNr = @LejemaalNr
	                            ) OpkrMomsJN;

                            SELECT SCOPE_IDENTITY();
                        ",lejerstatus);
								// SCOPE_IDENTITY returns a numeric value, not an int, so
								// Convert.ToInt32 is used instead of an unboxing cast.
								lejerId = Convert.ToInt32(insertLejerCmd.ExecuteScalar());
							}

							updateForrstatCmd.Parameters.AddWithValue("Bruger", bruger);
							// No Lejer exists when onlyCreateGuide is true, so RecordId gets the
							// fixed value -42 instead of a LejerId.
							if (onlyCreateGuide)
								updateForrstatCmd.Parameters.AddWithValue("LejerId", -42);
							else
								updateForrstatCmd.Parameters.AddWithValue("LejerId", lejerId);
							// DatoOprettet and DatoRettet both take this one local DateTime.Now
							// value.
							updateForrstatCmd.Parameters.AddWithValue("Dato", DateTime.Now);
							// A null id is sent as DBNull so the parameter is still supplied.
							// Comparisons with NULL never match, so the copied ForrDefID,
							// ForretningsGang and ForrStatArkiv all become NULL.
							updateForrstatCmd.Parameters.AddWithValue("forrstatcopyfromid", (object)forrstatcopyfromid ?? DBNull.Value);
							// sp_GetNextId with 'FORRSTAT' provides the new ForrStatId. ForrDefID,
							// ForretningsGang and ForrStatArkiv are copied from the source
							// ForrStat. TabelNavn is 'LEJER', and the same bruger is stored as
							// both creator and editor.
							updateForrstatCmd.CommandText = @"
                            DECLARE @ForrStatId ForrStatId;
                            EXEC sp_GetNextId 'FORRSTAT', 1, @ForrStatId OUT;
                            DECLARE @ForrDefID int = (select forrdefid from forrstat (NOLOCK) where forrstatid = @forrstatcopyfromid);

                            -- This might break in the future, since the sp_AktForrDef uses SELECT *
                            DECLARE @forrDef TABLE (
	                            ForrDefId Nummerator,
	                            Navn Tekst,
	                            ForretningsGang KodeId,
	                            BeskrivelseStartRTF RTF,
	                            BeskrivelseSlutRTF RTF,
	                            ForrDefArkiv Arkiv,
	                            ForrDefXml XML
                            );

                            INSERT @forrDef
                            EXEC sp_AktForrDef @ForrDefID, 'LEJEMAAL', 2;

                            INSERT INTO ForrStat (
	                            ForrStatID, 
	                            BrugerOprettet, 
	                            ForretningsGang, 
	                            TabelNavn, 
	                            RecordId, 
	                            DatoOprettet, 
	                            DatoRettet, 
	                            AktFaseNr, 
	                            ForrStatArkiv, 
	                            ForrDefId, 
	                            BrugerRettet
                            ) 
                            VALUES (
	                            @ForrStatId,
	                            @Bruger,
	                            (select ForretningsGang from ForrStat (NOLOCK) where ForrStatId = @forrstatcopyfromid ),
	                            'LEJER',
	                            @LejerId,
	                            @Dato,
	                            @Dato,
	                            0, -- Skal saettes dynamisk senere
	                            (select ForrStatArkiv from ForrStat (NOLOCK) where ForrStatId = @forrstatcopyfromid ),
	                            @ForrDefID, 
	                            @Bruger
                            );

                            SELECT @ForrStatId;
                        ";

							// The unboxing cast needs the scalar to be an Int32. Commit runs only
							// after the id has been read, so a failure on this line rolls back the
							// Lejer insert too.
							var forrstatId = (int)updateForrstatCmd.ExecuteScalar();
							transaction.Commit();

							return forrstatId;
						}
					}
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for an lejemaal
		/// </summary>
		/// <param name="selskabNr">Parameter</param>
		/// <param name="ejendomNr">Parameter</param>
		/// <param name="lejemaalNr">Parameter</param>
		/// <param name="lejerNr">Parameter</param>
		/// <param name="indflytDato">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <param name="forrstatcopyfromid">Parameter</param>
		/// <returns></returns>
		public int CopyGuide(
			int selskabNr, int ejendomNr, int lejemaalNr, DateTime indflytDato, int lejerNr,
			string bruger, int? forrstatcopyfromid, int lejerstatus = 1, bool onlyCreateGuide = false)
		{
			// Attaches a new ForrStat to the current resident Lejer and never inserts a Lejer. The
			// residency checks run on the plain connection before the transaction starts. Unlike
			// the first overload, they run even when onlyCreateGuide is true.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();
				// Make sure that LejerNr is correct & Lejer is boende (LejerNr % 2 == 0)
				int lejerId = 0;
				using (var cmd = conn.CreateCommand())
				{
			        // This is the same newest-Lejer query as in the first overload, with lejerid
			        // added so the guide can point at that row.
			        cmd.CommandText = string.Format("select top 1 lejerid, lejernr, lejerStatus from Lejer (NOLOCK) WHERE SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr AND LejemaalNr = @LejemaalNr order by LejerNr desc");
					cmd.Parameters.AddWithValue("SelskabNr", selskabNr);
					cmd.Parameters.AddWithValue("EjendomNr", ejendomNr);
					cmd.Parameters.AddWithValue("LejemaalNr", lejemaalNr);

					var reader = cmd.ExecuteReader();
					if (reader.Read())
					{
						int existingLejerNr = reader.GetInt32(1);
						int lejerStatus = reader.GetInt32(2);

						lejerId = reader.GetInt32(0);
						// The reader is closed before Koder and the later command run, for the
						// same single-open-reader reason as in the first overload.
						reader.Close();
						// Only an even latest LejerNr is a resident; an odd one (an empty period)
						// is refused.
						if (existingLejerNr % 2 == 0 )
						{
							// The number must match exactly. If the newest Lejer is 4 and the
							// caller passes 2, this throws even though 2 is even.
							if (existingLejerNr != lejerNr)
								throw new Exception($"Input Lejer er ikke den boende.: '{selskabNr}-{ejendomNr}-{lejemaalNr}-{existingLejerNr}'");

							// Tjek at Lejer er boende 
							Koder kd = new Koder(_connectionString);
							var kode = kd.GetKoderByKodeId(lejerStatus);
							// Resident statuses are those whose KodeTabelGruppe is 2 or 3; any
							// other group throws with the code's KodeTekst.
							if (new int[] { 2, 3 }.Contains(kode.KodeTabelGruppe) == false)
								throw new Exception($"Aktuelle Lejer '{selskabNr}-{ejendomNr}-{lejemaalNr}-{existingLejerNr}{Environment.NewLine}'skal være boende, aktuelt '{kode.KodeTekst}'");
						}
						else
						{
							throw new Exception($"Aktuelle Lejer har ikke et boende lejernr.: '{selskabNr}-{ejendomNr}-{lejemaalNr}-{existingLejerNr}'");
						}
					}
					else
					{
						// No Lejer on the lease throws here, before any transaction or insert.
						throw new Exception($"Der mangler en lejer på lejemål '{selskabNr}-{ejendomNr}-{lejemaalNr}'");
					}
				}


				try
				{
					// Only the ForrStat insert runs inside this transaction.
					using (var transaction = conn.BeginTransaction())
					{
						using (var findLejerCmd = conn.CreateCommand())
						using (var updateForrstatCmd = conn.CreateCommand())
						{
							// Transaction must be set for the same SqlClient reason as in the
							// first overload.
							updateForrstatCmd.Transaction = transaction;
							updateForrstatCmd.Parameters.AddWithValue("Bruger", bruger);
							// When onlyCreateGuide is true, the checks above have still run, but
							// RecordId gets -42 instead of the resident's lejerId.
							if (onlyCreateGuide)
								updateForrstatCmd.Parameters.AddWithValue("LejerId", -42);
							else
								updateForrstatCmd.Parameters.AddWithValue("LejerId", lejerId);
							updateForrstatCmd.Parameters.AddWithValue("Dato", DateTime.Now);
							// A null forrstatcopyfromid gives NULL copied columns, as in the first
							// overload.
							updateForrstatCmd.Parameters.AddWithValue("forrstatcopyfromid", (object)forrstatcopyfromid ?? DBNull.Value);
							updateForrstatCmd.CommandText = @"
                            DECLARE @ForrStatId ForrStatId;
                            EXEC sp_GetNextId 'FORRSTAT', 1, @ForrStatId OUT;
                            DECLARE @ForrDefID int = (select forrdefid from forrstat (NOLOCK) where forrstatid = @forrstatcopyfromid);

                            -- This might break in the future, since the sp_AktForrDef uses SELECT *
                            DECLARE @forrDef TABLE (
	                            ForrDefId Nummerator,
	                            Navn Tekst,
	                            ForretningsGang KodeId,
	                            BeskrivelseStartRTF RTF,
	                            BeskrivelseSlutRTF RTF,
	                            ForrDefArkiv Arkiv,
	                            ForrDefXml XML
                            );

                            INSERT @forrDef
                            EXEC sp_AktForrDef @ForrDefID, 'LEJEMAAL', 2;

                            INSERT INTO ForrStat (
	                            ForrStatID, 
	                            BrugerOprettet, 
	                            ForretningsGang, 
	                            TabelNavn, 
	                            RecordId, 
	                            DatoOprettet, 
	                            DatoRettet, 
	                            AktFaseNr, 
	                            ForrStatArkiv, 
	                            ForrDefId, 
	                            BrugerRettet
                            ) 
                            VALUES (
	                            @ForrStatId,
	                            @Bruger,
	                            (select ForretningsGang from ForrStat (NOLOCK) where ForrStatId = @forrstatcopyfromid ),
	                            'LEJER',
	                            @LejerId,
	                            @Dato,
	                            @Dato,
	                            0, -- Skal saettes dynamisk senere
	                            (select ForrStatArkiv from ForrStat (NOLOCK) where ForrStatId = @forrstatcopyfromid ),
	                            @ForrDefID, 
	                            @Bruger
                            );

                            SELECT @ForrStatId;
                        ";

							// The new ForrStatId from sp_GetNextId is read before Commit. If the
							// insert fails, the dispose rolls back.
							var forrstatId = (int)updateForrstatCmd.ExecuteScalar();
							transaction.Commit();

							return forrstatId;
						}
					}
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Creates an ForrStat for IndflytGuide for an lejemaal
		/// </summary>
		/// <param name="selskabNr">Parameter</param>
		/// <param name="ejendomNr">Parameter</param>
		/// <param name="lejemaalNr">Parameter</param>
		/// <param name="indflytDato">Parameter</param>
		/// <param name="bruger">Parameter</param>
		/// <param name="arkiv">Parameter</param>
		/// <returns></returns>
		public int CreateGuide(int selskabNr, int ejendomNr, int lejemaalNr, DateTime indflytDato, string bruger, byte[] arkiv)
		{
			// Unconditionally inserts a new Lejer and a ForrStat that carries the caller's
			// archive. There is no parity or status check on existing Lejer rows, and both inserts
			// commit together.
			using (var conn = _ioccontainer.Create<SqlConnection>())
			{
				conn.Open();

				try
				{
					using (var transaction = conn.BeginTransaction())
					{
						using (var insertLejerCmd = conn.CreateCommand())
						using (var updateForrstatCmd = conn.CreateCommand())
						{
							insertLejerCmd.Transaction = transaction;
							updateForrstatCmd.Transaction = transaction;

							insertLejerCmd.Parameters.AddWithValue("SelskabNr", selskabNr);
							insertLejerCmd.Parameters.AddWithValue("EjendomNr", ejendomNr);
							insertLejerCmd.Parameters.AddWithValue("LejemaalNr", lejemaalNr);
							insertLejerCmd.Parameters.AddWithValue("IndflytDato", indflytDato);
							// LejerNr is MAX(LejerNr) + 1 with no parity rule, for example 3 → 4
							// or 4 → 5. With no Lejer on the lease, MAX is NULL, so LejerNr is
							// NULL. LejerStatus is always the first KodeId of group 2, and
							// Momspligtig is read as a scalar subquery, which fails if it returns
							// more than one row.
							insertLejerCmd.CommandText = @"
                            INSERT INTO Lejer (SelskabNr, EjendomNr, LejemaalNr, IndflytDato, LejerNr, LejerStatus, OpkrMomsJN)
                            SELECT
                                @SelskabNr,
                                @EjendomNr,
                                @LejemaalNr,
                                @IndflytDato,
	                            (
                                    SELECT MAX(LejerNr) + 1
                                    FROM Lejer (NOLOCK)
                                    WHERE SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr AND LejemaalNr = @LejemaalNr
	                            ) LejerNr,
	                            (
                                    SELECT top 1 KodeId
                                    FROM Kode (NOLOCK)
                                    WHERE KodeTabel = 'LejerStatus' AND KodeTabelGruppe = 2
	                            ) LejerStatus,
	                            (
                                    SELECT Momspligtig
                                    FROM Lejemaal (NOLOCK)
                                    WHERE SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr AND LejemaalNr = @LejemaalNr
	                            ) OpkrMomsJN;

                            SELECT SCOPE_IDENTITY();
                        ";
							// The identity is numeric, so it is converted before being stored as
							// RecordId.
							var lejerId = Convert.ToInt32(insertLejerCmd.ExecuteScalar());

							updateForrstatCmd.Parameters.AddWithValue("Bruger", bruger);
							updateForrstatCmd.Parameters.AddWithValue("LejerId", lejerId);
							updateForrstatCmd.Parameters.AddWithValue("Dato", DateTime.Now);
							// If arkiv is null, the parameter's Value is null, which SqlClient
							// treats as a parameter that was not supplied, and the batch then
							// fails.
							updateForrstatCmd.Parameters.AddWithValue("Arkiv", arkiv);
							// Unlike the copy path, both sp_AktForrDef and ForretningsGang use the
							// fixed value 235 here. ForrDefId comes from the procedure's result
							// via a scalar subquery: no row gives NULL, and more than one row
							// fails the insert.
							updateForrstatCmd.CommandText = @"
                            DECLARE @ForrStatId ForrStatId;
                            EXEC sp_GetNextId 'FORRSTAT', 1, @ForrStatId OUT;

                            -- This might break in the future, since the sp_AktForrDef uses SELECT *
                            DECLARE @forrDef TABLE (
	                            ForrDefId Nummerator,
	                            Navn Tekst,
	                            ForretningsGang KodeId,
	                            BeskrivelseStartRTF RTF,
	                            BeskrivelseSlutRTF RTF,
	                            ForrDefArkiv Arkiv,
	                            ForrDefXml XML
                            );

                            INSERT @forrDef
                            EXEC sp_AktForrDef 235, 'LEJEMAAL', 2;

                            INSERT INTO ForrStat (
	                            ForrStatID, 
	                            BrugerOprettet, 
	                            ForretningsGang, 
	                            TabelNavn, 
	                            RecordId, 
	                            DatoOprettet, 
	                            DatoRettet, 
	                            AktFaseNr, 
	                            ForrStatArkiv, 
	                            ForrDefId, 
	                            BrugerRettet
                            ) 
                            VALUES (
	                            @ForrStatId,
	                            @Bruger,
	                            235,
	                            'LEJER',
	                            @LejerId,
	                            @Dato,
	                            @Dato,
	                            0, -- Skal saettes dynamisk senere
	                            @Arkiv,
	                            (SELECT ForrDefId FROM @forrDef), 
	                            @Bruger
                            );

                            SELECT @ForrStatId;
                        ";
							// A failure here leaves both rows uncommitted; the rollback on dispose
							// removes the inserted Lejer.
							var forrstatId = (int)updateForrstatCmd.ExecuteScalar();

							transaction.Commit();

							return forrstatId;
						}
					}
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Update ForrStat Archive
		/// </summary>
		/// <param name="forrStatId"></param>
		/// <param name="archive"></param>
		public void UpdateGuide(int forrStatId, BrData archive)
		{
			// Replaces the whole ForrStatArkiv of one row. The affected-row count is ignored, so
			// an unknown forrStatId changes nothing and raises no error.
			using (var connection = _ioccontainer.Create<SqlConnection>())
			using (var command = connection.CreateCommand())
			{
				// The archive is serialised before the connection opens, so a null archive throws
				// NullReferenceException before any database work.
				command.Parameters.AddWithValue("Archive", archive.ToBytes());
				command.Parameters.AddWithValue("ForrStatId", forrStatId);
				command.CommandText = @"
                    UPDATE ForrStat 
                    SET ForrStatArkiv = @Archive
                    WHERE ForrStatId = @ForrStatId
                ";

				connection.Open();
				try
				{
					command.ExecuteNonQuery();
				}
				finally
				{
					connection.Close();
				}
			}
		}

		/// <summary>
		/// Loads the forrstat archive for Id
		/// </summary>
		/// <param name="forrStatId"></param>
		public byte[] LoadArchiveById(int forrStatId)
		{
			// Returns null both when no row exists and, as noted inside, when the column is NULL.
			// Callers cannot tell these two cases apart.
			using (var connection = _ioccontainer.Create<SqlConnection>())
			using (var command = connection.CreateCommand())
			{
				command.Parameters.AddWithValue("ForrStatId", forrStatId);
				command.CommandText = @"SELECT ForrStatArkiv FROM ForrStat (NOLOCK) WHERE ForrStatId = @ForrStatId";

				connection.Open();
				try
				{
					using (var reader = command.ExecuteReader())
					{
						if (!reader.Read())
							return null;

						// A NULL archive column gives null.
						return reader["ForrStatArkiv"] as byte[];
					}
				}
				finally
				{
					connection.Close();
				}
			}
		}

		/// <summary>
		/// Loads the forrstat archive for Id
		/// </summary>
		/// <param name="forrStatId"></param>
		public ForrstatData LoadForrStatById(int forrStatId)
		{
			// Reads the same column as LoadArchiveById but parses it into a ForrstatData. It
			// returns null only when the row is missing.
			using (var connection = _ioccontainer.Create<SqlConnection>())
			using (var command = connection.CreateCommand())
			{
				command.Parameters.AddWithValue("ForrStatId", forrStatId);
				command.CommandText = @"SELECT ForrStatArkiv FROM ForrStat (NOLOCK) WHERE ForrStatId = @ForrStatId";

				connection.Open();
				try
				{
					using (var reader = command.ExecuteReader())
					{
						if (!reader.Read())
							return null;

                        // The stream reads from the open reader's current row, so LoadFromStream
                        // must finish before the reader's using block ends and disposes it.
                        var stream = reader.GetStream(0);

						var forrStat = new ForrstatData();
						forrStat.LoadFromStream(stream);
						return forrStat;
					}
				}
				finally
				{
					connection.Close();
				}
			}
		}



		/// <summary>
		/// Looks up the LejerId for the four numbers and the lowest kodeid of group 2 in
		/// 'FORRETNINGSGANG'. It runs sp_AktForrDef with them for 'LEJER' and returns the first
		/// ForrDefId of the result. The caller's connection must already be open.
		/// </summary>
		private int GetForrDefId(SqlConnection connection, int selskabNr, int ejendomNr, int lejemaalNr, int lejerNr)
		{
			var state = connection.State;
			using (var cmd = connection.CreateCommand())
			{
				// The four ints are formatted into the SQL text, so only digits and signs can
				// reach the query. The same @ForrDef table variable is both filled and read within
				// this one batch.
				cmd.CommandText = string.Format(@"
                    DECLARE @ForrDef TABLE (
	                    ForrDefId Nummerator,
	                    Navn Tekst,
	                    ForretningsGang KodeId,
	                    BeskrivelseStartRTF RTF,
	                    BeskrivelseSlutRTF RTF,
	                    ForrDefArkiv Arkiv,
	                    ForrDefXml XML
                    );
                    declare @Lejerid int = (select Lejerid from lejer where Selskabnr = {0} and ejendomNr = {1} and lejemaalNr = {2} and lejerNr = {3})

                    DECLARE @kodeid int
                    select top 1  @Kodeid = kodeid from Kode (NOLOCK) 
                                   where KodeTabelGruppe = 2
                                   and kodetabel = 'FORRETNINGSGANG'
                                   order by kodeid


                    INSERT @forrDef
                    EXEC sp_AktForrDef @Kodeid, 'LEJER', @Lejerid;

                    SELECT ForrDefId FROM @ForrDef;
                ", selskabNr, ejendomNr, lejemaalNr, lejerNr);

				// If the procedure returns no row, ExecuteScalar gives null and the unboxing cast
				// throws NullReferenceException.
				return (int)cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// The lejemaal form: it uses the Lejemaalid of the three numbers, the lowest kodeid of
		/// group 1, and 'LEJEMAAL' as the procedure argument.
		/// </summary>
		private int GetForrDefId(SqlConnection connection, int selskabNr, int ejendomNr, int lejemaalNr)
		{
			var state = connection.State;
			using (var cmd = connection.CreateCommand())
			{
				cmd.CommandText = string.Format(@"
                    DECLARE @ForrDef TABLE (
	                    ForrDefId Nummerator,
	                    Navn Tekst,
	                    ForretningsGang KodeId,
	                    BeskrivelseStartRTF RTF,
	                    BeskrivelseSlutRTF RTF,
	                    ForrDefArkiv Arkiv,
	                    ForrDefXml XML
                    );
                    declare @Lejemaalid int = (select Lejemaalid from lejemaal where Selskabnr = {0} and ejendomNr = {1} and lejemaalNr = {2})

                    DECLARE @kodeid int
                    select top 1  @Kodeid = kodeid from Kode (NOLOCK) 
                                   where KodeTabelGruppe = 1
                                   and kodetabel = 'FORRETNINGSGANG'
                                   order by kodeid


                    INSERT @forrDef
                    EXEC sp_AktForrDef @Kodeid, 'LEJEMAAL', @Lejemaalid;

                    SELECT ForrDefId FROM @ForrDef;
                ", selskabNr, ejendomNr, lejemaalNr);

				// This unboxing has the same no-row behaviour as in the lejer form.
				return (int)cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// Newest group 1 archive for the ForrDefId across a whole selskab, found through Lejer
		/// rows whose LejerID equals the ForrStat's RecordId. TabelNavn is not checked here.
		/// </summary>
		private byte[] GetLatestArchive(SqlConnection connection, int forrDefId, int selskabNr)
		{
			// A connection that is not open gives null instead of an exception, so callers must
			// open it first.
			if (connection.State != ConnectionState.Open)
			{
				return null;
			}

			using (var cmd = connection.CreateCommand())
			{
				cmd.Parameters.AddWithValue("ForrDefId", forrDefId);
				cmd.Parameters.AddWithValue("SelskabNr", selskabNr);
				cmd.CommandText = @"
                    SELECT TOP 1 fs.ForrStatArkiv
                    FROM Lejer l (NOLOCK)
                    JOIN ForrStat fs (NOLOCK) ON fs.RecordId = l.LejerID
                    WHERE fs.ForrDefId = @ForrDefId
                      AND fs.ForretningsGang in ( select kodeid from Kode (NOLOCK)
                                                where KodeTabelGruppe = 1
                                                and kodetabel = 'FORRETNINGSGANG')
                      AND l.SelskabNr = @SelskabNr
                    ORDER BY fs.ForrStatId DESC;
                ";

				using (var reader = cmd.ExecuteReader())
				{
					if (!reader.Read())
					{
						return null;
					}

					// If the newest matching row has a NULL archive, the value is DBNull and this
					// cast throws InvalidCastException.
					return (byte[])reader["ForrStatArkiv"];
				}
			}
		}

		/// <summary>
		/// Same search as the selskab-wide overload, narrowed to one ejendom.
		/// </summary>
		private byte[] GetLatestArchive(SqlConnection connection, int forrDefId, int selskabNr, int ejendomNr)
		{
			if (connection.State != ConnectionState.Open)
			{
				return null;
			}

			using (var cmd = connection.CreateCommand())
			{
				cmd.Parameters.AddWithValue("ForrDefId", forrDefId);
				cmd.Parameters.AddWithValue("SelskabNr", selskabNr);
				cmd.Parameters.AddWithValue("EjendomNr", ejendomNr);
				cmd.CommandText = @"
                    SELECT TOP 1 fs.ForrStatArkiv
                    FROM Lejer l (NOLOCK)
                    JOIN ForrStat fs (NOLOCK) ON fs.RecordId = l.LejerID
                    WHERE fs.ForrDefId = @ForrDefId
                      AND fs.ForretningsGang in ( select kodeid from Kode (NOLOCK)
                                                where KodeTabelGruppe = 1
                                                and kodetabel = 'FORRETNINGSGANG')
                      AND l.SelskabNr = @SelskabNr
                      AND l.EjendomNr = @EjendomNr
                    ORDER BY fs.ForrStatId DESC;
                ";

				using (var reader = cmd.ExecuteReader())
				{
					if (!reader.Read())
					{
						return null;
					}

					// This cast throws on a DBNull archive, as in the selskab-wide overload.
					return (byte[])reader["ForrStatArkiv"];
				}
			}
		}

		/// <summary>
		/// Finds the best ForrStatId for a ForrDefId in four buckets, each keeping only its highest
		/// ForrStatId. Sort 0 is the exact lease, 1 the same ejendom, 2 the same selskab, and 3 any
		/// ForrStat at all. The lowest Sort wins. For example, with no match on the lease but id
		/// 900 in the same ejendom and 950 elsewhere in the selskab, the result is 900.
		/// </summary>
		private int? GetLatestArchiveId(SqlConnection connection, int forrDefId, int selskabNr, int ejendomNr, int lejemaalNr, int kodetabelgruppe = 1)
		{
			if (connection.State != ConnectionState.Open)
			{
				return null;
			}

			using (var cmd = connection.CreateCommand())
			{
				cmd.Parameters.AddWithValue("ForrDefId", forrDefId);
				cmd.Parameters.AddWithValue("SelskabNr", selskabNr);
				cmd.Parameters.AddWithValue("EjendomNr", ejendomNr);
				cmd.Parameters.AddWithValue("LejemaalNr", lejemaalNr);
				// The group is formatted into the text four times as an int. In the first three
				// buckets the WHERE conditions on l reject rows without a matching Lejer, so those
				// buckets act like inner joins. The fourth bucket has no Lejer filter, so it also
				// matches ForrStat rows whose TabelNavn is not 'LEJER'. Because Sort differs,
				// UNION never merges rows across buckets.
				cmd.CommandText = string.Format(@"
select top 1 * from
( select * from  (SELECT top  1 0 as Sort, fs.ForrStatId
                    FROM ForrStat fs  (NOLOCK)
                      LEFT JOIN Lejer l (NOLOCK) ON (fs.RecordId = l.LejerID and fs.TabelNavn = 'LEJER')
                    WHERE fs.ForrDefId = @ForrDefId
                      AND fs.ForretningsGang in ( select kodeid from Kode (NOLOCK)
                                                where KodeTabelGruppe = {0}
                                                and kodetabel = 'FORRETNINGSGANG')
                      AND l.SelskabNr = @SelskabNr
                      AND l.EjendomNr = @EjendomNr
                      AND l.LejemaalNr =  @LejemaalNr
                    ORDER BY  fs.ForrStatId DESC) as tmp
					union
					select * from  (SELECT top  1 1 as Sort, fs.ForrStatId
                    FROM ForrStat fs  (NOLOCK)
                      LEFT JOIN Lejer l (NOLOCK) ON (fs.RecordId = l.LejerID and fs.TabelNavn = 'LEJER')
                    WHERE fs.ForrDefId = @ForrDefId
                      AND fs.ForretningsGang in ( select kodeid from Kode (NOLOCK)
                                                where KodeTabelGruppe = {1}
                                                and kodetabel = 'FORRETNINGSGANG')
                      AND l.SelskabNr = @SelskabNr
                      AND l.EjendomNr = @EjendomNr
					    ORDER BY  fs.ForrStatId DESC) as tmp
					  union
					select * from  (SELECT top  1 2 as Sort,  fs.ForrStatId
                    FROM ForrStat fs  (NOLOCK)
                      LEFT JOIN Lejer l (NOLOCK) ON (fs.RecordId = l.LejerID and fs.TabelNavn = 'LEJER')
                    WHERE fs.ForrDefId = @ForrDefId
                      AND fs.ForretningsGang in ( select kodeid from Kode (NOLOCK)
                                                where KodeTabelGruppe = {2}
                                                and kodetabel = 'FORRETNINGSGANG')
                      AND l.SelskabNr = @SelskabNr
					    ORDER BY  fs.ForrStatId DESC) as tmp 
						union
					select * from  (SELECT top  1 3 as Sort,  fs.ForrStatId
                    FROM ForrStat fs  (NOLOCK)
                      LEFT JOIN Lejer l (NOLOCK) ON (fs.RecordId = l.LejerID and fs.TabelNavn = 'LEJER')
                    WHERE fs.ForrDefId = @ForrDefId
                      AND fs.ForretningsGang in ( select kodeid from Kode (NOLOCK)
                                                where KodeTabelGruppe ={3}
                                                and kodetabel = 'FORRETNINGSGANG')
					    ORDER BY  fs.ForrStatId DESC) as tmp) as mdl
						order by Sort;
                ", kodetabelgruppe, kodetabelgruppe, kodetabelgruppe, kodetabelgruppe);

				using (var reader = cmd.ExecuteReader())
				{
					// No row in any bucket, or a NULL id, gives null. Callers then fall through to
					// CopyGuide with a null template.
					if (!reader.Read() || Convert.IsDBNull(reader["ForrStatId"]))
					{
						return null;
					}

					return Convert.ToInt32(reader["ForrStatId"]);
				}
			}
		}

		/// <summary>
		/// Newest archive of the flow group (1 unless told) for the exact lease with the given
		/// definition, chosen by the highest ForrStatId.
		/// </summary>
		private byte[] GetLatestArchive(SqlConnection connection, int forrDefId, int selskabNr, int ejendomNr, int lejemaalNr, int kodetabelgruppe = 1)
		{
			if (connection.State != ConnectionState.Open)
			{
				return null;
			}

			using (var cmd = connection.CreateCommand())
			{
				cmd.Parameters.AddWithValue("ForrDefId", forrDefId);
				cmd.Parameters.AddWithValue("SelskabNr", selskabNr);
				cmd.Parameters.AddWithValue("EjendomNr", ejendomNr);
				cmd.Parameters.AddWithValue("LejemaalNr", lejemaalNr);
				// Here the group is passed as a parameter, and the join has no TabelNavn
				// condition, unlike GetLatestArchiveId.
				cmd.Parameters.AddWithValue("KodeTabelGruppe", kodetabelgruppe);
				cmd.CommandText = @"
                    SELECT TOP 1 fs.ForrStatArkiv
                    FROM Lejer l (NOLOCK)
                    JOIN ForrStat fs (NOLOCK) ON fs.RecordId = l.LejerID
                    WHERE fs.ForrDefId = @ForrDefId
                      AND fs.ForretningsGang in ( select kodeid from Kode (NOLOCK)
                                                where KodeTabelGruppe = @KodeTabelGruppe
                                                and kodetabel = 'FORRETNINGSGANG')
                      AND l.SelskabNr = @SelskabNr
                      AND l.EjendomNr = @EjendomNr
                      AND l.LejemaalNr = @LejemaalNr
                    ORDER BY fs.ForrStatId DESC;
                ";

				using (var reader = cmd.ExecuteReader())
				{
					if (!reader.Read())
					{
						return null;
					}

					// This cast throws on a DBNull archive, as in the other overloads.
					return (byte[])reader["ForrStatArkiv"];
				}
			}
		}
		/// <summary>
		/// Holds the lease numbers read by GetLejemaal and GetLejer. Fields that are not read stay
		/// 0, and LejerNr is only set by GetLejer.
		/// </summary>
		private class LejerData
		{
			public int SelskabNr { get; set; }

			public int EjendomNr { get; set; }

			public int LejemaalNr { get; set; }

			public int LejerNr { get; set; }
        }
	}
}
