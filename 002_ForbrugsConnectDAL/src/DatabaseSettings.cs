/*
 * Reads and writes SQL Server rows for properties, leases, tenants, suppliers and their accounts.
 * Each method opens its own SqlConnection from ValdafenDb's connection string, runs one command,
 * and lets its using block close that connection. Every method catches SqlException and any other
 * exception and hands it to SqlServerExceptionManager. Methods that return a value then give back
 * a fallback, such as null, false, 0, an empty string, default(T) or the list built so far, so
 * callers never receive the exception. The constructor builds an AutoMapper configuration that
 * only the generic ExecuteStoredProcedure overloads use to turn rows into model objects. Apart
 * from the mapper and ValdafenDb, no state is kept between calls, so the methods can be called in
 * any order once the object exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using AutoMapper;
using AutoMapper.Data;
using ForbrugsConnect.Regnskab;
using ForbrugsConnectDAL.Model;
using ForbrugsConnectDAL.Model.AddRegnskab;
using ForbrugsConnectDbSetup;
using KonvBririZaToolbox.Db;

namespace ForbrugsConnectDAL
{
	/// <summary>
	/// An instance is tied to the database named by the id given to its constructor, and
	/// construction also creates a DbSetup for that database before any query method can run.
	/// </summary>
	public class DatabaseSettings
	{
		/// <summary>
		/// Holds the maps from IDataRecord to the types registered in the constructor. The T asked
		/// of either list-returning ExecuteStoredProcedure overload needs a map here for its rows
		/// to convert.
		/// </summary>
		private readonly Mapper _mapper;

		/// <summary>
		/// Every method builds its SqlConnection from Connectionstring. The finally blocks also
		/// close its DbConnection, which is a different object from the local connections these
		/// methods open.
		/// </summary>
		public readonly BririZaDatabase ValdafenDb;

		public DatabaseSettings(string dbId)
		{
			// Created first because the connection string used by DbSetup and by every query comes
			// from this object.
			ValdafenDb = new BririZaDatabase(dbId);

			// AddDataReaderMapping lets AutoMapper fill a destination's members from an
			// IDataRecord's columns, matched by name. Stored procedure result columns are
			// therefore matched to the model property names.
			var mapperConfig = new MapperConfiguration( cfg => {
				cfg.AddDataReaderMapping();
				cfg.CreateMap<IDataRecord, EjendomModel>();
				cfg.CreateMap<IDataRecord, LejemaalModel>();
				cfg.CreateMap<IDataRecord, RegnskabModel>();
				cfg.CreateMap<IDataRecord, RegnskabBelob>();
				cfg.CreateMap<IDataRecord, SelskabModel>();
				cfg.CreateMap<IDataRecord, RegnskabInfo>();
				cfg.CreateMap<IDataRecord, decimal>();
				cfg.CreateMap<IDataRecord, int>();
				cfg.CreateMap<IDataRecord, Opgoerelsesmetode>();
				cfg.CreateMap<IDataRecord, OpkraevningType>();
				cfg.CreateMap<IDataRecord, Lejer>();
				cfg.CreateMap<IDataRecord, ForrigeRegnskabAar>();
				cfg.CreateMap<IDataRecord, RegnskabType>();
				cfg.CreateMap<IDataRecord, LeverandoerModel>();
				cfg.CreateMap<IDataRecord, SqlResultBesked>();
				cfg.CreateMap<IDataRecord, StatusModel>();
				cfg.CreateMap<IDataRecord, RegnskabStatusModel>();
				cfg.CreateMap<IDataRecord, ForrDef>();
				cfg.CreateMap<IDataRecord, ForbrugsSted>();
			});

			_mapper = new Mapper(mapperConfig);
			// The DbSetup instance is not stored, so whatever it does with the connection string
			// happens inside its constructor, while this object is being built.
			new DbSetup(ValdafenDb.Connectionstring);
		}

		/// <summary>
		/// Runs the given text as a non-query and discards the row count. navn only labels the
		/// error message. No parameters are added, and a failure is published and swallowed, so the
		/// caller gets no result either way.
		/// </summary>
		public void ExecuteQuery(string query, string navn)
		{            
			// Declared outside the try so the catch can pass the failing command to Publish. It
			// stays null when the failure happens before the command exists, for example in
			// conn.Open. The other methods follow the same pattern.
			SqlCommand sc = null;

			try
			{
				using (var conn = new SqlConnection( ValdafenDb.Connectionstring))
				{
					conn.Open();
					using (sc = new SqlCommand(query, conn))
					{
						sc.ExecuteNonQuery();
					}                    
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc, "Error in ExecuteQuery(" + navn + ")");
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
			
		}

		/// <summary>
		/// Returns the latest due date among the property's tenant postings of one collection type
		/// that are not cancelled and belong to a run. Returns null when none match or the query
		/// fails.
		/// </summary>
		public DateTime? HentSenesteOpkreavningForEjendom(int selskabNr, int ejendomNr, string opkrTypeNr)
		{
		    DateTime? opkreavet = null;

			// The joins keep only postings whose OpkrKorselId names a Korsel row whose KorselType
			// is a code in Kode group 2. The posting's RecordId must also be a Lejer of the given
			// company and property, and TabelNavn must be 'LEJER'.
			string sql = @"
SELECT 
MAX(p.ForfaldsDato) AS Opkreavet
FROM BoligPos p (NOLOCK)
JOIN Korsel K (NOLOCK) ON (K.KorselID = p.OpkrKorselId)
JOIN Kode (NOLOCK) ON (Kode.KodeId = K.KorselType AND Kode.KodeTabelGruppe = 2)
JOIN Lejer L (NOLOCK) on L.LejerID = p.RecordId
WHERE 1=1
AND l.SelskabNr = @SelskabNr 
AND l.EjendomNr = @EjendomNr
and p.OpkrTypeNr = @OpkrTypeNr
and p.TabelNavn = 'LEJER'
and p.AnnulleretJN = 'N'
and p.OpkrKorselId is not null";

			SqlCommand sc = null;

			try
			{
				using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
				{
					conn.Open();

					using (sc = new SqlCommand(sql, conn))
					{
						// Parameters are typed explicitly and the values are never placed in the
						// SQL text.
						sc.Parameters.Add("@SelskabNr", SqlDbType.Int).Value = selskabNr;
						sc.Parameters.Add("@EjendomNr", SqlDbType.Int).Value = ejendomNr;
						// Unlike the company and property numbers, the collection type is a string
						// and is sent as VarChar.
						sc.Parameters.Add("@OpkrTypeNr", SqlDbType.VarChar).Value = opkrTypeNr;

						using (var reader = sc.ExecuteReader())
						{
							// MAX makes the query return exactly one row even when nothing
							// matches, so Read succeeds and the column itself is NULL in that
							// case.
							if (reader.Read()) opkreavet = reader.SafeGet<DateTime?>("Opkreavet");
						}
					}
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc,
					$"Error in HentSenesteOpkreavningForEjendom() selskabNr:{selskabNr} ejendomNr:{ejendomNr} opkrType:{opkrTypeNr}");
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
			{
				// Closes the connection held by ValdafenDb, not conn, which its using block has
				// already disposed by the time this runs. The ?. operators skip the call when
				// either object is null.
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return opkreavet;
		}

        /// <summary>
        /// Returns when the tracker entry with the highest process step for one external reference
        /// was last checked, falling back to its creation time. Returns null when nothing matches
        /// or the query fails.
        /// </summary>
        public DateTime? HentSenesteSyncFraRequestTracker(int selskabNr, int ejendomNr, int bygningId, int recordId)
        {
            DateTime? opkreavet = null;

            // TOP 1 with ORDER BY ProcessStep DESC picks the highest step, not the newest row, and
            // ties come back in no fixed order. Example: rows with steps 2 and 5 return the step-5
            // row's LastChecked, or its Oprettet when LastChecked is NULL.
            var sql = @"
SELECT
TOP 1 
COALESCE(T.LastChecked,T.Oprettet) AS Oprettet
FROM DSForbrugEksternReference R (NOLOCK)
JOIN DSForbrugRequestTracker T (NOLOCK) ON (R.DSForbrugEksternReferenceId = T.DSForbrugEksternReferenceId)
WHERE R.SelskabNr = @SelskabNr
AND R.EjendomNr = @EjendomNr
AND R.BygningId = @BygningId
AND R.RecordId = @RecordId
--AND R.Tabelnavn = 'EJENDOM'--?
--AND T.ResponseType NOT IN ('PROPERTY_ENABLED','REQUEST_PROCESSED','PROPERTY_READY')
ORDER BY T.ProcessStep DESC";

            SqlCommand sc = null;

            try
            {
                using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
                {
                    conn.Open();

                    using (sc = new SqlCommand(sql, conn))
                    {
                        sc.Parameters.Add("@SelskabNr", SqlDbType.Int).Value = selskabNr;
                        sc.Parameters.Add("@EjendomNr", SqlDbType.Int).Value = ejendomNr;
                        sc.Parameters.Add("@BygningId", SqlDbType.Int).Value = bygningId;
                        sc.Parameters.Add("@RecordId", SqlDbType.Int).Value = recordId;

                        using (var reader = sc.ExecuteReader())
                        {
                            if (reader.Read()) opkreavet = reader.SafeGet<DateTime?>("Oprettet");
                        }
                    }
                }
            }
            catch (SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc,
                    $"Error in HentSenesteSyncFraRequestTracker() selskabNr: {selskabNr} ejendomNr:{ejendomNr} bygningId:{bygningId} recordId:{recordId}");
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }

            return opkreavet;
        }

        /// <summary>
        /// Builds a status message from the newest tracker row, ordered by Oprettet, for one
        /// external reference. Bemaerkning is a Danish label for the request name, FejlTekst a
        /// Danish label for the response type, and Niveau a level number. Returns null when no row
        /// matches or on error.
        /// </summary>
        public SqlResultBesked HentSenesteStatusRequestTracker(int selskabNr, int ejendomNr, int bygningId, int recordId)
		{
            // Niveau is 0 for REQUEST_PROCESSED, PROPERTY_READY and PROPERTY_ENABLED; 1 for
            // PROPERTY_NOT_READY, REQUEST_RECEIVED, REQUEST_IN_QUEUE, REQUEST_PROCESSING and
            // PROPERTY_NOT_ENABLED; and 2 for REQUEST_EXPIRED, REQUEST_FAILED and
            // REQUEST_ID_UNKNOWN. Unlisted names pass through as raw text and get level 0.
            // Example: sendAllocationCosts with REQUEST_FAILED yields 'Send udgifter', 'anmodning
            // fejlede', 2.
            string sql = @"
SELECT
TOP 1 
CASE T.RequestName   
	 WHEN 'requestPropertyEnabled' THEN 'Aktiver ejendom'   
	 WHEN 'requestPropertyReady' THEN 'Ejendom klar'  
	 WHEN 'sendConsumptionUnits' THEN 'Send lejemål'  
	 WHEN 'requestConsumptionUnits' THEN 'Hent lejemål'  
	 WHEN 'sendConsunitAllocationValues' THEN 'Send fordelingstal'  
	 WHEN 'requestNewPassword' THEN 'Hent ny password'  
	 WHEN 'updateProperty' THEN 'Opdater ejendom'  
	 WHEN 'createConsumptionUnit' THEN 'Opret lejemål'  
	 WHEN 'updateConsumptionUnit' THEN 'Opdater lejemål'  
	 WHEN 'updateConsumer' THEN 'Opdater lejer'  
	 WHEN 'createConsumer' THEN 'Opret lejer'  
	 WHEN 'deleteConsumer' THEN 'Slet lejer'  
	 WHEN 'sendConsumerMoveOut' THEN 'Send fraflytning'  
	 WHEN 'sendConsumerMoveIn' THEN 'Send indflytning'

	 WHEN 'sendPropertyServiceParameters' THEN 'Send ejendoms regnskab info'    
	 WHEN 'sendBudgetPayments' THEN 'Send aconto betalinger'    
	 WHEN 'sendAllocationCosts' THEN 'Send udgifter'    
	 WHEN 'requestPropertyServiceStatus' THEN 'Hent regnskab status'    
	 WHEN 'requestConsumerBillingResults' THEN 'Hent lejer forbrug'    
	 WHEN 'requestPropertyServiceDocument' THEN 'Hent ejendom forbrug'    
	 WHEN 'requestConsumerDocument' THEN 'Hent forbrugsdokumenter'    
	 ELSE T.RequestName
END  AS  Bemaerkning
,CASE T.ResponseType  
	 WHEN 'PROPERTY_NOT_READY' THEN 'afventer ista (Ikke klar)'   
	 WHEN 'REQUEST_RECEIVED' THEN 'anmodning modtaget'   
	 WHEN 'REQUEST_IN_QUEUE' THEN 'anmodning i kø'   
	 WHEN 'REQUEST_PROCESSING' THEN 'anmodning forarbejdes'   
	 WHEN 'REQUEST_PROCESSED' THEN 'anmodning forarbejdet'   
	 WHEN 'REQUEST_EXPIRED' THEN 'anmodning udløbet'   
	 WHEN 'REQUEST_FAILED' THEN 'anmodning fejlede'   
	 WHEN 'PROPERTY_READY' THEN 'ejendom er klar'   
	 WHEN 'PROPERTY_ENABLED' THEN 'ejendom er aktiveret'   
	 WHEN 'PROPERTY_NOT_ENABLED' THEN 'afventer ista (ejendom ikke aktiveret)'   
	 WHEN 'REQUEST_ID_UNKNOWN' THEN 'anmodnings id ukendt'   
	 ELSE T.ResponseType
END AS FejlTekst
,CASE T.ResponseType  
	 WHEN 'PROPERTY_NOT_READY' THEN 1   
	 WHEN 'REQUEST_RECEIVED' THEN 1   
	 WHEN 'REQUEST_IN_QUEUE' THEN 1   
	 WHEN 'REQUEST_PROCESSING' THEN 1   
	 WHEN 'REQUEST_PROCESSED' THEN 0   
	 WHEN 'REQUEST_EXPIRED' THEN 2   
	 WHEN 'REQUEST_FAILED' THEN 2   
	 WHEN 'PROPERTY_READY' THEN 0   
	 WHEN 'PROPERTY_ENABLED' THEN 0   
	 WHEN 'PROPERTY_NOT_ENABLED' THEN 1   
	 WHEN 'REQUEST_ID_UNKNOWN' THEN 2   
	 ELSE 0
END AS Niveau
FROM DSForbrugEksternReference R (NOLOCK)
JOIN DSForbrugRequestTracker T (NOLOCK) ON (R.DSForbrugEksternReferenceId = T.DSForbrugEksternReferenceId)
WHERE R.SelskabNr = @SelskabNr
AND R.EjendomNr = @EjendomNr
AND R.BygningId = @BygningId
AND R.RecordId = @RecordId
ORDER BY T.Oprettet DESC ";

            SqlCommand sc = null;

			try
			{
				using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
				{
					conn.Open();

					using (sc = new SqlCommand(sql, conn))
					{
						sc.Parameters.Add("@SelskabNr", SqlDbType.Int).Value = selskabNr;
						sc.Parameters.Add("@EjendomNr", SqlDbType.Int).Value = ejendomNr;
						sc.Parameters.Add("@BygningId", SqlDbType.Int).Value = bygningId;
						sc.Parameters.Add("@RecordId", SqlDbType.Int).Value = recordId;

                        using (var reader = sc.ExecuteReader())
                        {
                            // Returning from inside the using blocks still runs the finally below,
                            // so the cleanup happens on this path too.
                            if (reader.Read()) return new SqlResultBesked
                            {
                                FejlTekst = reader.SafeGet<string>("FejlTekst"),
                                Bemaerkning = reader.SafeGet<string>("Bemaerkning"),                      
                                Niveau = reader.SafeGet<int>("Niveau")                        
                            };
                        }
                    }
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc,
					$"Error in HentSenesteStatusRequestTracker() selskabNr: {selskabNr} ejendomNr:{ejendomNr} bygningId:{bygningId} recordId:{recordId}");
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
			{
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return null;
		}

		/// <summary>
		/// Loads every expense line of one supplier account link. Returns an empty list when the
		/// link has no lines and null when the query or a row conversion fails.
		/// </summary>
		public List<RegnskabUdgiftModel> HentRegnskabUdgifter(int dsForbrugLeverandoerAcRegnskabEjdId)
		{
			var retur = new List<RegnskabUdgiftModel>();

			var sql = @"

SELECT
U.DSForbrugLeverandoerACRegnskabEjdUdgifterId
,U.DSForbrugLeverandoerACRegnskabEjdId
,U.OmkostningsType
,U.Udgift
,U.MomsJN
,U.Konto
,U.Beskrivelse
,U.ForbrugsEnheder
,U.BraendselsType
,U.EnhedsType
,U.StartMaengde
,U.StartMaengdeBelob
,U.StartMaengdeDato
,U.SlutMaengde
,U.SlutMaengdeBelob
,U.SlutMaengdeDato
,U.Co2UdledningsMaengde
,U.PrimaerUdgiftJN
,U.ProduktionsAnlaeg
FROM DSForbrugLeverandoerACRegnskabEjdUdgifter U (NOLOCK)
WHERE U.DSForbrugLeverandoerACRegnskabEjdId = @DSForbrugLeverandoerACRegnskabEjdId";

			SqlCommand sc = null;

			try
			{
				using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
				{
					conn.Open();

					using (sc = new SqlCommand(sql, conn))
					{
						// Only this one id filters the lines, so lines from every cost type of the
						// link are returned together.
						sc.Parameters.Add("@DSForbrugLeverandoerACRegnskabEjdId", SqlDbType.Int).Value = dsForbrugLeverandoerAcRegnskabEjdId;                        

                        using (var reader = sc.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // MomsJn becomes true only for the text 'J'. PrimaerUdgiftJn is
                                // normalised so that any other value, NULL included, reads as 'N'.
                                // SaveRegnskabUdgift writes the same 'J'/'N' pair back.
                                var item = new RegnskabUdgiftModel()
                                {
                                    DsForbrugLeverandoerAcRegnskabEjdUdgifterId = reader.SafeGet<int>("DSForbrugLeverandoerACRegnskabEjdUdgifterId"),
                                    DsForbrugLeverandoerAcRegnskabEjdId = reader.SafeGet<int>("DSForbrugLeverandoerACRegnskabEjdId"),
                                    OmkostningsType = reader.SafeGet<string>("OmkostningsType"),
                                    Udgift = reader.SafeGet<decimal>("Udgift"),
                                    Beskrivelse = reader.SafeGet<string>("Beskrivelse"),
                                    MomsJn = reader.SafeGet<string>("MomsJN").Equals("J"),
                                    Konto = reader.SafeGet<string>("Konto"),
                                    Forbrugsenheder = reader.SafeGet<decimal?>("Forbrugsenheder"),
                                    BraendselsType = reader.SafeGet<string>("BraendselsType"),
                                    EnhedsType = reader.SafeGet<string>("EnhedsType"),
                                    StartMaengde = reader.SafeGet<decimal?>("StartMaengde"),
                                    StartMaengdeBelob = reader.SafeGet<decimal?>("StartMaengdeBelob"),
                                    StartMaengdeDato = reader.SafeGet<DateTime?>("StartMaengdeDato"),
                                    SlutMaengde = reader.SafeGet<decimal?>("SlutMaengde"),
                                    SlutMaengdeBelob = reader.SafeGet<decimal?>("SlutMaengdeBelob"),
                                    SlutMaengdeDato = reader.SafeGet<DateTime?>("SlutMaengdeDato"),
                                    Co2UdledningsMaengde = reader.SafeGet<decimal?>("Co2UdledningsMaengde"),
                                    PrimaerUdgiftJn = reader.SafeGet<string>("PrimaerUdgiftJN") == "J" ? "J" : "N",
                                    ProduktionsAnlaeg = reader.SafeGet<string>("ProduktionsAnlaeg"),
                                };

                                retur.Add(item);
                            }

                            // The list is returned from inside the reader block, so the null at
                            // the end of the method is reached only after an exception.
                            return retur;
                        }
                    }
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc,
					$"Error in HentRegnskabUdgifter() dsForbrugLeverandoerACRegnskabEjdId:{dsForbrugLeverandoerAcRegnskabEjdId}");
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
			{
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return null;
		}

        /// <summary>
        /// True only when the account row exists, its RegnskabSlut lies before the server's current
        /// time, and AfsluttetDato is still NULL. Example: an account that ended last month and is
        /// not closed gives true; one already closed or still running gives false, as does a
        /// failure.
        /// </summary>
        public bool KanRegnskabAfsluttes(int acRegnskabEjdId)
        {
            bool retur = false;

            string sql = @"
SELECT
AfsluttetDato 
FROM ACRegnskabEjd AC (NOLOCK) 
WHERE ACRegnskabEjdId = @ACRegnskabEjdId 
AND AC.RegnskabSlut < GetDate() 
AND AC.AfsluttetDato IS NULL ";

            SqlCommand sc = null;

            try
            {
                using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
                {
                    conn.Open();

                    using (sc = new SqlCommand(sql, conn))
                    {
                        sc.Parameters.Add("@ACRegnskabEjdId", SqlDbType.Int).Value = acRegnskabEjdId;
                      
                        using (var reader = sc.ExecuteReader())
                        {
                            // Only whether a row exists matters; the selected AfsluttetDato, NULL
                            // by the filter, is not read.
                            if (reader.Read()) retur = true;
                        }
                    }
                }
            }
            catch(SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc, $"Error in KanRegnskabAfsluttes() acRegnskabEjdId:{acRegnskabEjdId}");
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }        

            return retur;
        }

		/// <summary>
		/// Runs the given text and returns the first column of the first row as a string. There is
		/// no parameter support. No row, or a failure, gives an empty string, and a NULL value also
		/// gives one because DBNull.ToString returns an empty string.
		/// </summary>
		public string GetDbValue(string sql)
		{
			SqlCommand sc = null;
			string retur = string.Empty;

			try
			{
				using (var conn = new SqlConnection( ValdafenDb.Connectionstring))
				{
					conn.Open();
					using (sc = new SqlCommand(sql, conn))
					{
						using (var reader = sc.ExecuteReader())
						{
							if (reader.Read()) retur = reader[0].ToString();
						}
					}
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc, "Error in GetDbValue() " + sql);
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
			finally
			{
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return retur;
		}

		/// <summary>
		/// Looks up the key stored for one company and property in DSForbrugEjdSetting. Returns an
		/// empty string when there is no row or the query fails. With several matching rows, the
		/// first row read is used, in no fixed order.
		/// </summary>
		public string HentApiKey(int selskabNr, int ejendomNr)
		{
            string retur = string.Empty;
			string sql = @"
SELECT
ApiKey 
FROM [DSForbrugEjdSetting] (NOLOCK)
WHERE SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr";

			SqlCommand sc = null;

			try
			{
				using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
				{
					conn.Open();
					using (sc = new SqlCommand(sql, conn))
					{
						sc.Parameters.Add("@SelskabNr", SqlDbType.Int).Value = selskabNr;
                        sc.Parameters.Add("@EjendomNr", SqlDbType.Int).Value = ejendomNr;

                        using (var reader = sc.ExecuteReader())
                        {
                            if (reader.Read()) retur = reader.SafeGet<string>("ApiKey");
                        }
                    }
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc, $"Error in HentApiKey() selskabNr: {selskabNr} ejendomNr: {ejendomNr}");
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
			{
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return retur;
		}

		/// <summary>
		/// Removes the link row between an account and a supplier. Returns true when at least one
		/// row was deleted, and false when none matched or the delete failed.
		/// </summary>
		public bool DeaktiverRegnskab(int acRegnskabEjdId, int leverandoerId)
		{
			bool retur = false;
			string sql = @"
DELETE FROM DSForbrugLeverandoerACRegnskabEjd
WHERE AcRegnskabEjdId = @AcRegnskabEjdId
AND DSForbrugLeverandoerId = @DSForbrugLeverandoerId";

            SqlCommand sc = null;

			try
			{
				using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
				{
					conn.Open();
					using (sc = new SqlCommand(sql, conn))
					{
						sc.Parameters.Add("@AcRegnskabEjdId", SqlDbType.Int).Value = acRegnskabEjdId;
						sc.Parameters.Add("@DSForbrugLeverandoerId", SqlDbType.Int).Value = leverandoerId;
											
						int antalAffected = sc.ExecuteNonQuery();
						if (antalAffected > 0) retur = true;
					}
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc, $"Error in DeaktiverRegnskab() acRegnskabEjdId: {acRegnskabEjdId} leverandoerId: {leverandoerId}");
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
			{
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return retur;
		}

        /// <summary>
        /// In one batch, sets OpdateringsType to 'I' and clears DriftStatus on a tenant's external
        /// reference and on its lease's reference for the same supplier. Returns true when the
        /// batch reports affected rows.
        /// </summary>
        public bool OpdatereForbrugsSted(int lejerEksternReferenceId, int leverandoerId)
        {
            bool retur = false;

            // The first lookup matches only when the tenant reference belongs to the given
            // supplier. Otherwise the variables stay NULL, the lease lookup finds nothing, and the
            // lease UPDATE changes no row. The last UPDATE filters only on the tenant reference
            // id, so it runs regardless of the supplier.
            string sql = @"
DECLARE	@SelskabNr INT;
DECLARE	@EjendomNr INT;
DECLARE	@LejemaalNr INT;
DECLARE	@LejemaalId INT;
DECLARE @LejemaalEksternReferenceId INT

-- Hent SelskabNr,EjendomNr og LejemaalNr
SELECT @SelskabNr=[SelskabNr] , @EjendomNr=[EjendomNr], @lejemaalNr=[LejemaalNr] FROM DSForbrugEksternReference  (NOLOCK) WHERE DSForbrugEksternReferenceId = @LejerEksternReferenceId AND DSForbrugLeverandoerId= @DSForbrugLeverandoerId 

-- Hent EksternReferenceId for ovenstående lejemaal
SELECT @LejemaalEksternReferenceId=[DSForbrugEksternReferenceId] FROM DSForbrugEksternReference  (NOLOCK) WHERE Tabelnavn = 'LEJEMAAL' AND SelskabNr = @SelskabNr AND EjendomNr = @EjendomNr AND LejemaalNr = @LejemaalNr AND DSForbrugLeverandoerId = @DSForbrugLeverandoerId

-- Opdatere lejemaal
UPDATE DSForbrugEksternReference
SET OpdateringsType = 'I'
,DriftStatus = NULL
WHERE DSForbrugEksternReferenceId = @LejemaalEksternReferenceId

-- Opdatere lejer
UPDATE DSForbrugEksternReference
SET OpdateringsType = 'I'
,DriftStatus = NULL
WHERE DSForbrugEksternReferenceId = @LejerEksternReferenceId";

            SqlCommand sc = null;

            try
            {
                using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
                {
                    conn.Open();
                    using (sc = new SqlCommand(sql, conn))
                    {
                        sc.Parameters.Add("@LejerEksternReferenceId", SqlDbType.Int).Value = lejerEksternReferenceId;
                        sc.Parameters.Add("@DSForbrugLeverandoerId", SqlDbType.Int).Value = leverandoerId;

                        // ExecuteNonQuery counts rows across the whole batch, so a change to
                        // either reference is enough for true.
                        int antalAffected = sc.ExecuteNonQuery();
                        if (antalAffected > 0) retur = true;
                    }
                }
            }
            catch (SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc, $"Error in OpdatereForbrugsSted() lejerEksternReferenceId: {lejerEksternReferenceId} leverandoerId: {leverandoerId}");
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }


            return retur;
        }					

		/// <summary>
		/// Runs a parameterless stored procedure and maps each row to T through _mapper. The list
		/// is returned even after a failure, so a mapping error on the third row still returns the
		/// first two rows.
		/// </summary>
		public IEnumerable<T> ExecuteStoredProcedure<T>(string procedureName)
		{
			var retur = new List<T>();

			SqlCommand sc = null;

			try
			{
				using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
				{
					conn.Open();

					using (sc = new SqlCommand(procedureName, conn))
					{
						sc.CommandType = CommandType.StoredProcedure;
                
						using (var reader = sc.ExecuteReader())
						{
							while (reader.Read())
							{
								// Mapping reads from the live reader, so each row is converted
								// before the next Read moves on.
								retur.Add(_mapper.Map<IDataRecord, T>(reader));
							}
						}
					}
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc, "Error in ExecuteStoredProcedure<T>() " + procedureName);
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
			{
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return retur;
		}

		/// <summary>
		/// Works like the parameterless overload. Each key becomes an input parameter name and each
		/// value its value, with the SQL type inferred from the value's .NET type. Rows mapped
		/// before a failure are still returned.
		/// </summary>
		public IEnumerable<T> ExecuteStoredProcedure<T>(string procedureName, List<KeyValuePair<string, object>> sqlParameters)
		{
            var retur = new List<T>();
            // Only a staging list; the SqlParameter objects end up in sc.Parameters through
            // AddRange.
            var parms = new List<SqlParameter>();

            SqlCommand sc = null;
			
            try
            {
                using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
                {
                    conn.Open();

                    using (sc = new SqlCommand(procedureName, conn))
                    {
                        sc.CommandType = CommandType.StoredProcedure;
                        sc.Parameters.Clear();

                        foreach (var sqlParm in sqlParameters)
                        {
                            // All parameters are input only, so this overload cannot read output
                            // values from the procedure.
                            parms.Add(new SqlParameter()
                            {
                                ParameterName = sqlParm.Key,
                                Value = sqlParm.Value,
                                Direction = ParameterDirection.Input
                            });
                        }

                        sc.Parameters.AddRange(parms.ToArray());

                        using (var reader = sc.ExecuteReader())
                        {                            
                            while (reader.Read())
                            {
                                retur.Add(_mapper.Map<IDataRecord, T>(reader));
                            }
                        }
                    }
                }
            }
            catch (SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc, "Error in ExecuteStoredProcedure<T>() " + procedureName);
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }

            return retur;
		}

        /// <summary>
        /// Returns one named column of the first row, cast to T. Returns default(T) when no row
        /// comes back or anything fails.
        /// </summary>
        public T ExecuteStoredProcedure<T>(string procedureName, List<KeyValuePair<string, object>> sqlParameters, string columnName)
        {
            var retur = default(T);        
            var parms = new List<SqlParameter>();
            SqlCommand sc = null;

            try
            {
                using (var conn = new SqlConnection( ValdafenDb.Connectionstring))
                {
                    conn.Open();

                    using (sc = new SqlCommand(procedureName, conn))
                    {                        
                        sc.Parameters.Clear();
                        sc.CommandType = CommandType.StoredProcedure;

                        foreach (var sqlParm in sqlParameters)
                        {
                            parms.Add(new SqlParameter()
                            {
                                ParameterName = sqlParm.Key,
                                Value = sqlParm.Value,
                                Direction = ParameterDirection.Input
                            });
                        }

                        sc.Parameters.AddRange(parms.ToArray());

                        using (var reader = sc.ExecuteReader())
                        {
                            // The cast unboxes, so T must match the column's CLR type exactly. An
                            // int column read as long throws InvalidCastException, which is
                            // published and leaves default(T). A NULL arrives as DBNull.Value,
                            // which only an object T accepts.
                            if (reader.Read()) retur = (T) reader[columnName];                             
                        }
                    }
                }
            }
            catch (SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc, "Error in ExecuteStoredProcedure<T>() " + procedureName);
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }

            return retur;
        }

		/// <summary>
		/// Runs the given text with the caller's parameters and returns ExecuteNonQuery's count.
		/// That count is rows affected, or -1 when the text has no INSERT, UPDATE or DELETE; the
		/// method returns 0 on failure.
		/// </summary>
		public int ExecuteSql(string sql, List<SqlParameter> sqlParameters)
		{			
			SqlCommand sqlCommand = null;

			try
			{			
				using (var conn = new SqlConnection( ValdafenDb.Connectionstring))
				{
					conn.Open();
					using (sqlCommand = new SqlCommand(sql, conn))
					{
						sqlCommand.Parameters.Clear();

						foreach (var sqlParm in sqlParameters)
						{
							// The caller's SqlParameter objects are added as they are, and a
							// SqlParameter can belong to only one collection. Passing the same
							// objects on a later call therefore throws ArgumentException, which is
							// published and gives 0.
							sqlCommand.Parameters.Add(sqlParm);
						}		

						return sqlCommand.ExecuteNonQuery();
					}
				}

			}
			catch (SqlException er)
			{
                SqlServerExceptionManager.Instance.Publish(er, sqlCommand, "Error in ExecuteStoredProcedure<T>() " + sql);
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
			{
				ValdafenDb.DbConnection?.Close();
				sqlCommand?.Dispose();
			}

			return 0;
		}

        /// <summary>
        /// Sums BelobBetalt over the tenant account rows of one property account. SUM returns one
        /// row that is NULL when nothing matches, so the result is null both for no rows and for a
        /// failure.
        /// </summary>
        public decimal? GetBelobBetaltFromAcRegnskabLjr(int acRegnskabEjdId)
        {
            var sql = @"

SELECT
SUM(BelobBetalt) as BelobBetalt 
FROM ACRegnskabLjr (NOLOCK)
WHERE ACRegnskabEjdId = @ACRegnskabEjdId";

            SqlCommand sc = null;
            
            try
            {
                using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
                {
                    conn.Open();

                    using (sc = new SqlCommand(sql, conn))
                    {
                        sc.Parameters.Add("@ACRegnskabEjdId", SqlDbType.Int).Value = acRegnskabEjdId;
                        
                        using (var reader = sc.ExecuteReader())
                        {
                            if (reader.Read()) return reader.SafeGet<decimal?>("BelobBetalt");
                        }
                    }
                }
            }
            catch (SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc, $"Error in GetBelobBetaltFromAcRegnskabLjr() acRegnskabEjdId:{acRegnskabEjdId}");
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }

            return null;
        }

		/// <summary>
		/// True when at least one tenant account row exists for the property account, false when
		/// none exists or the query fails.
		/// </summary>
		public bool ContainsAcRegnskabEjdLjr(int acRegnskabEjdId)
		{
			var sql = @"

if exists (select top 1 * FROM ACRegnskabLjr (NOLOCK) WHERE ACRegnskabEjdId = @ACRegnskabEjdId)
    select 1
else
    select 0";

            SqlCommand sc = null;
		
			try
			{
				using (var conn = new SqlConnection( ValdafenDb.Connectionstring))
				{
					conn.Open();

					using (sc = new SqlCommand(sql, conn))
					{
						sc.Parameters.Add("@ACRegnskabEjdId", SqlDbType.Int).Value = acRegnskabEjdId;

						// The IF EXISTS batch always selects 1 or 0, so ExecuteScalar always has a
						// value to convert.
						var find = Convert.ToInt32(sc.ExecuteScalar());

						return find != 0;
					}
				}

			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc, $"Error in ContainsAcRegnskabEjdLjr() acRegnskabEjdId:{acRegnskabEjdId}");
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }        
            finally
			{
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return false;
		}

		/// <summary>
		/// Stores an expense line by deleting the matching row and inserting a fresh one, then
		/// returns SCOPE_IDENTITY. A saved existing line comes back with a new id instead of the
		/// one passed in. Returns 0 on failure.
		/// </summary>
		public int SaveRegnskabUdgift(RegnskabUdgiftModel regnskabUdgift)
		{
		    // The DELETE is scoped to both ids, so a line id that belongs to another account is
		    // not removed. A line id of 0 leads to a plain insert, unless a row with that id
		    // exists. The two statements run in one transaction, so a failed INSERT keeps the old
		    // line.
		    var sql = @"
   DELETE FROM DSForbrugLeverandoerACRegnskabEjdUdgifter
   WHERE DSForbrugLeverandoerACRegnskabEjdId = @DSForbrugLeverandoerACRegnskabEjdId
 AND DSForbrugLeverandoerACRegnskabEjdUdgifterId = @DSForbrugLeverandoerACRegnskabEjdUdgifterId
    
INSERT INTO [dbo].[DSForbrugLeverandoerACRegnskabEjdUdgifter]
           ([DSForbrugLeverandoerACRegnskabEjdId]
           ,[OmkostningsType]
           ,[Udgift]
           ,[Beskrivelse]
           ,[MomsJN]
           ,[Konto]
           ,[ForbrugsEnheder]
           ,[BraendselsType]
           ,[EnhedsType]
           ,[StartMaengde]
           ,[StartMaengdeBelob]
           ,[StartMaengdeDato]
           ,[SlutMaengde]
           ,[SlutMaengdeBelob]
           ,[SlutMaengdeDato]
					 ,[Co2UdledningsMaengde]
					 ,[PrimaerUdgiftJN]
					 ,[ProduktionsAnlaeg])
     VALUES
           (@DSForbrugLeverandoerACRegnskabEjdId
           ,@OmkostningsType
           ,@Udgift
           ,@Beskrivelse
           ,@MomsJN
           ,@Konto
           ,@ForbrugsEnheder
           ,@BraendselsType
           ,@EnhedsType
           ,@StartMaengde
           ,@StartMaengdeBelob
           ,@StartMaengdeDato
           ,@SlutMaengde
           ,@SlutMaengdeBelob
           ,@SlutMaengdeDato
           ,@Co2UdledningsMaengde
           ,@PrimaerUdgiftJN
           ,@ProduktionsAnlaeg)

SELECT SCOPE_IDENTITY()";

            SqlCommand sc = null;

            try {
				using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
				{
					conn.Open();

					// The command must be given the transaction, because SqlClient rejects
					// commands on a connection with a pending local transaction unless they are
					// enlisted in it.
					using (var tran = conn.BeginTransaction())
					using (sc = new SqlCommand(sql, conn, tran))
					{
						sc.Parameters.Add("@DSForbrugLeverandoerACRegnskabEjdId", SqlDbType.Int).Value = regnskabUdgift.DsForbrugLeverandoerAcRegnskabEjdId;
						sc.Parameters.Add("@DSForbrugLeverandoerACRegnskabEjdUdgifterId", SqlDbType.Int).Value = regnskabUdgift.DsForbrugLeverandoerAcRegnskabEjdUdgifterId;
						sc.Parameters.Add("@OmkostningsType", SqlDbType.VarChar).Value = regnskabUdgift.OmkostningsType;
						sc.Parameters.Add("@Udgift", SqlDbType.Decimal).Value = regnskabUdgift.Udgift;
						// Null reference fields are sent as DBNull.Value, because a parameter
						// whose Value is null counts as not supplied rather than as SQL NULL. The
						// nullable numbers and dates below follow the same rule.
						sc.Parameters.Add("@Beskrivelse", SqlDbType.VarChar).Value = regnskabUdgift.Beskrivelse ?? (object) DBNull.Value;
						// The model keeps MomsJn as a bool; the table keeps it as the text 'J' or
						// 'N'.
						sc.Parameters.Add("@MomsJN", SqlDbType.VarChar).Value = regnskabUdgift.MomsJn ? "J" : "N";
						sc.Parameters.Add("@Konto", SqlDbType.VarChar).Value = regnskabUdgift.Konto ?? (object)DBNull.Value;
						sc.Parameters.Add("@ForbrugsEnheder", SqlDbType.Decimal).Value = regnskabUdgift.Forbrugsenheder != null ? regnskabUdgift.Forbrugsenheder.Value : (object) DBNull.Value;
						sc.Parameters.Add("@BraendselsType", SqlDbType.VarChar).Value = regnskabUdgift.BraendselsType ?? (object)DBNull.Value;
						sc.Parameters.Add("@EnhedsType", SqlDbType.VarChar).Value = regnskabUdgift.EnhedsType ?? (object)DBNull.Value;
						sc.Parameters.Add("@StartMaengde", SqlDbType.Decimal).Value = regnskabUdgift.StartMaengde != null ? regnskabUdgift.StartMaengde.Value : (object) DBNull.Value;
						sc.Parameters.Add("@StartMaengdeBelob", SqlDbType.Decimal).Value = regnskabUdgift.StartMaengdeBelob != null ? regnskabUdgift.StartMaengdeBelob.Value : (object) DBNull.Value;
						sc.Parameters.Add("@StartMaengdeDato", SqlDbType.DateTime).Value = regnskabUdgift.StartMaengdeDato != null ? regnskabUdgift.StartMaengdeDato.Value : (object) DBNull.Value;
						sc.Parameters.Add("@SlutMaengde", SqlDbType.Decimal).Value = regnskabUdgift.SlutMaengde != null ? regnskabUdgift.SlutMaengde.Value : (object)DBNull.Value;
						sc.Parameters.Add("@SlutMaengdeBelob", SqlDbType.Decimal).Value = regnskabUdgift.SlutMaengdeBelob != null ? regnskabUdgift.SlutMaengdeBelob.Value : (object) DBNull.Value;
						sc.Parameters.Add("@SlutMaengdeDato", SqlDbType.DateTime).Value = regnskabUdgift.SlutMaengdeDato != null ? regnskabUdgift.SlutMaengdeDato.Value : (object) DBNull.Value;
						sc.Parameters.Add("@Co2UdledningsMaengde", SqlDbType.Decimal).Value = regnskabUdgift.Co2UdledningsMaengde != null ? regnskabUdgift.Co2UdledningsMaengde.Value : (object)DBNull.Value;
					    // A blank or missing value is stored as 'N', and any other value is stored
					    // uppercased. So 'j' becomes 'J' and matches the 'J' test in
					    // FindesPrimaerUdgiftAllerede.
					    sc.Parameters.Add("@PrimaerUdgiftJN", SqlDbType.VarChar).Value = string.IsNullOrWhiteSpace(regnskabUdgift.PrimaerUdgiftJn) ? "N" : regnskabUdgift.PrimaerUdgiftJn.ToUpper();
						sc.Parameters.Add("@ProduktionsAnlaeg", SqlDbType.VarChar).Value = regnskabUdgift.ProduktionsAnlaeg ?? (object)DBNull.Value;

                        // SCOPE_IDENTITY returns a numeric value, which Convert.ToInt32 turns into
                        // the new line id before the commit.
                        var id = Convert.ToInt32(sc.ExecuteScalar());
                        tran.Commit();
                        return id;
					}
				}
			}
			catch (SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc,
                    $"Error in SaveRegnskabUdgift() DsForbrugLeverandoerAcRegnskabEjdId: {regnskabUdgift.DsForbrugLeverandoerAcRegnskabEjdId}");
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }


            return 0;
		}

        public bool FindesPrimaerUdgiftAllerede(RegnskabUdgiftModel regnskabUdgift)
        {
            bool retur = false;

            var sql = @"
IF EXISTS(SELECT * FROM dbo.DSForbrugLeverandoerACRegnskabEjdUdgifter (NOLOCK) 
				   WHERE DSForbrugLeverandoerACRegnskabEjdId = @DSForbrugLeverandoerACRegnskabEjdId 
				   AND PrimaerUdgiftJN = 'J' 
				   AND DSForbrugLeverandoerACRegnskabEjdUdgifterId <> @DSForbrugLeverandoerACRegnskabEjdUdgifterId )
BEGIN
select 'true' 
END
ELSE
SELECT 'false'";

            SqlCommand sc = null;

            try
            {
                using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
                {
                    conn.Open();

                    using (sc = new SqlCommand(sql, conn))
                    {
                        sc.Parameters.Add("@DSForbrugLeverandoerACRegnskabEjdUdgifterId", SqlDbType.Int).Value =
                            regnskabUdgift.DsForbrugLeverandoerAcRegnskabEjdUdgifterId;
                        sc.Parameters.Add("@DSForbrugLeverandoerACRegnskabEjdId", SqlDbType.Int).Value =
                            regnskabUdgift.DsForbrugLeverandoerAcRegnskabEjdId;
                      
                        using (var reader = sc.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // The batch returns the text 'true' or 'false', which
                                // Convert.ToBoolean parses into the result.
                                retur = Convert.ToBoolean(reader.GetFieldValue<string>(0));
                            }
                        }                        
                    }
                }
            }
            catch (SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc,
                    $"Error in FindesPrimaerUdgiftAllerede DsForbrugLeverandoerAcRegnskabEjdId: {regnskabUdgift.DsForbrugLeverandoerAcRegnskabEjdId}");
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }
           
            return retur;
        }

        /// <summary>
        /// Lists Art and KontoTekst for the financial company that the given property belongs to,
        /// found through Ejendom.FinSelskabNr. Returns an empty list for an unknown property and
        /// null on failure.
        /// </summary>
        public List<FinKtoPlanArt> HentFinKtoPlanArter(int selskabNr, int ejendomNr)
        {
            var retur = new List<FinKtoPlanArt>();

            var sql = @"

SELECT 
A.Art
,A.KontoTekst
FROM FinKtoPlanArter A (NOLOCK)
JOIN Ejendom E (NOLOCK) ON (A.FinSelskabNr = E.FinSelskabNr 
							AND E.SelskabNr = @SelskabNr 
							AND E.EjendomNr = @EjendomNR)";

            SqlCommand sc = null;

            try
            {
                using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
                {
                    conn.Open();

                    using (sc = new SqlCommand(sql, conn))
                    {
                        sc.Parameters.Add("@SelskabNr", SqlDbType.Int).Value = selskabNr;
                        sc.Parameters.Add("@EjendomNr", SqlDbType.Int).Value = ejendomNr;

                        using (var reader = sc.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var item = new FinKtoPlanArt()
                                {
                                    Art = reader.SafeGet<string>("Art"),
                                    KontoTekst = reader.SafeGet<string>("KontoTekst")
                                };

                                retur.Add(item);
                            }

                            // As in HentRegnskabUdgifter, the list leaves from here, and the final
                            // null is reached only after an exception.
                            return retur;
                        }
                    }
                }
            }
            catch (SqlException er)
            {
                SqlServerExceptionManager.Instance.Publish(er, sc,
                    $"Error in HentFinKtoPlanArter() selskabNR:{selskabNr} ejendomNr:{ejendomNr}");
            }
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
            {
                ValdafenDb.DbConnection?.Close();
                sc?.Dispose();
            }

            return null;
        }

		/// <summary>
		/// Returns the KendeTegn of the supplier linked to one property account, or an empty string
		/// when no link exists or the read fails. With several linked suppliers and no ORDER BY,
		/// the server decides which row comes first.
		/// </summary>
		public string GetLeverandoerKendeTegn(int  acRegnskabEjdId)
		{
			string retur = string.Empty;

			var sql = @" 
select Lev.KendeTegn from DSForbrugLeverandoerACRegnskabEjd AC (NOLOCK)
JOIN DSForbrugLeverandoer Lev (NOLOCK) on Lev.DSForbrugLeverandoerId = AC.DSForbrugLeverandoerId
WHERE ACRegnskabEjdId = @ACRegnskabEjdId  ";

            SqlCommand sc = null;

			try
			{
				using (var conn = new SqlConnection(ValdafenDb.Connectionstring))
				{
					conn.Open();
					using (sc = new SqlCommand(sql, conn))
					{
						sc.Parameters.Add("@ACRegnskabEjdId", SqlDbType.Int).Value = acRegnskabEjdId;

						using (var reader = sc.ExecuteReader())
						{
							if (reader.Read()) retur = reader.GetFieldValue<string>(0);							
						}
					}
				}
			}
			catch (SqlException er)
			{
				SqlServerExceptionManager.Instance.Publish(er, sc, $"Error in GetLeverandoerKendeTegn() acRegnskabEjdId: {acRegnskabEjdId}");
			}
            catch (Exception er)
            {
                SqlServerExceptionManager.Instance.Publish(er);
            }
            finally
			{
				ValdafenDb.DbConnection?.Close();
				sc?.Dispose();
			}

			return retur;
		}						
	}
}
