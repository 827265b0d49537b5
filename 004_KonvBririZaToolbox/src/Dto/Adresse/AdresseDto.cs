/*
 * Carries one address record as plain auto-properties with no logic, validation or defaults, so
 * every value passes through exactly as assigned. Numeric and date fields are nullable, so an
 * absent database value stays null instead of turning into 0 or DateTime.MinValue. String fields
 * stay null until they are set.
 */
using System;

namespace KonvBririZaToolbox.Dto.Adresse
{
    public class AdresseDto
    {
        /// <summary>
        /// AdresseIdent and AdresseId are separate nullable ints, and the class neither links them
        /// nor checks one against the other.
        /// </summary>
        public Int32? AdresseIdent { get; set; }
        public DateTime? FraDato { get; set; }
        public Int32? AdresseId { get; set; }
        public String SogeNavn { get; set; }
        public String Titel { get; set; }
        public String Navn1 { get; set; }
        public String Navn2 { get; set; }
        public String Adresse1 { get; set; }
        public String Adresse2 { get; set; }
        /// <summary>
        /// PostNr and the telephone and fax fields are strings, so leading zeros, spaces and '+'
        /// signs are kept as given.
        /// </summary>
        public String PostNr { get; set; }
        public String TelefonPrivat { get; set; }
        public String TelefonArbejde { get; set; }
        public String TelefaxPrivat { get; set; }
        public String TelefaxArbejde { get; set; }
        public String TelefonMobil { get; set; }
        public String Email { get; set; }
        public DateTime? Fodselsdato { get; set; }
        public String CPRnrSEnr { get; set; }
        /// <summary>
        /// Fields ending in JN are typed as String rather than bool, so the class accepts any text
        /// and nothing here limits them to two values.
        /// </summary>
        public String FirmaJN { get; set; }
        public String Traeffetid { get; set; }
        public String BeskyttetJN { get; set; }
        public DateTime? TilDato { get; set; }
        public String Hjemmeside { get; set; }
        public Int32? Nationalitet { get; set; }
        public Int32? UdannelsesNR { get; set; }
        public Int32? AdresseType { get; set; }
        public String KontaktNavn1 { get; set; }
        public String KontaktNavn2 { get; set; }
        public String TelefonDirekte { get; set; }
        public Int32? MasterAdresseIdent { get; set; }
        public DateTime? KontaktFraDato { get; set; }
        public DateTime? KontaktTilDato { get; set; }
        public String EmailKorrespondanceJN { get; set; }
        public String NemKontoUdbetalingJN { get; set; }
        public DateTime? NemKontoStartDato { get; set; }
        public String NemKontoGodkendtAfModtagerJN { get; set; }
        public DateTime? NemKontoGodkendtDato { get; set; }
        public String NemKontoBemaerkninger { get; set; }
        public String PiRegNrAdr { get; set; }
        public String PiKontoNrAdr { get; set; }
        public String PaamindelseViaSMSJN { get; set; }
        public String KontaktFirmaSEnr { get; set; }
        /// <summary>
        /// Unlike the JN fields, this is a nullable Int32, so it holds a number rather than text.
        /// </summary>
        public Int32? CprNrValideret { get; set; }
        public String TelefonInternHemmelig { get; set; }
        public String ValdafenKonv_NemId { get; set; }
        public Int32? ValdafenKonv_BrugerAdresse { get; set; }
        public String ValdafenKonv_WebBrugerNavn { get; set; }
        public String ValdafenKonv_WebBrugerPW { get; set; }
        public String AdresseAnonymiseretJN { get; set; }
    }
}
