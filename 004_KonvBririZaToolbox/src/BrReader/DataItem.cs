/*
 * Holds one typed property (name, type code and boxed value) and turns text into a value matching
 * its type code. SetToDefault fills an empty value suited to the type. The three conversion
 * methods parse a string by type: numbers through Convert, dates with a culture, text kept as is.
 * Booleans are folded into the type code, true under PtBoolVaerdi and false under PtBool, and
 * unknown codes fall back to PtFri with the raw text.
 */
using System;
using System.Globalization;

namespace KonvBririZaToolbox.BrReader
{
    public class DataItem
    {
        /// <summary>
        /// Local type code 12, accepted by every switch in this class; C# rejects duplicate case
        /// labels, so no other code used in these switches equals 12.
        /// </summary>
        private const byte PtStrings = 12;

        public string PropName { get; set; }
        public byte PropType { get; set; }
        public object PropValue { get; set; }

        /// <summary>
        /// Resets PropValue to an empty value for the current type code; a code with no case leaves
        /// PropValue unchanged. The value's CLR type follows the code: short for PtSmallint, int
        /// for PtInteger, DateTime for the date codes, bool for the boolean codes and an empty
        /// string for the text codes.
        /// </summary>
        public void SetToDefault()
        {
            switch (PropType)
            {
                case ValdafenDelphiSysConstDekl.PtByte:
                    // -1 is stored as a boxed int, whereas the parsing methods store a byte for
                    // this code.
                    PropValue = -1;
                    break;
                case ValdafenDelphiSysConstDekl.PtSmallint:
                    PropValue = (short)0; // 0
                    break;
                case ValdafenDelphiSysConstDekl.PtInteger:
                    PropValue = 0;        // 0
                    break;
                case ValdafenDelphiSysConstDekl.PtDatetime:
                case ValdafenDelphiSysConstDekl.PtDato:
                    PropValue = DateTime.FromOADate(0);   // 30/12-1899
                    break;
                case ValdafenDelphiSysConstDekl.PtAndre:
                    PropValue = "";        // ""
                    break;
                case ValdafenDelphiSysConstDekl.PtTekst:
                    PropValue = "";        // ""
                    break;
                case ValdafenDelphiSysConstDekl.PtBool:
                    PropValue = false;    // false
                    break;
                // A reset boolean is false, and false values are kept under PtBool, so the code
                // changes as well.
                case ValdafenDelphiSysConstDekl.PtBoolVaerdi:
                    PropValue = false;    // false
                    PropType = ValdafenDelphiSysConstDekl.PtBool;
                    break;
                case ValdafenDelphiSysConstDekl.PtFri:
                    PropValue = "";        // ""
                    break;
                case PtStrings:
                    PropValue = "";        // ""
                    break;
            }
        }


        /// <summary>
        /// Overload that sets the type first; its cases use the DelphiStreamConstants codes, while
        /// the rest of the class uses ValdafenDelphiSysConstDekl.
        /// </summary>
        public void GetValueFromTypeUi(byte propType, String value)
        {
            // The given code is stored before the switch, so the boolean cases and the default can
            // overwrite it.
            PropType = propType;
            switch (propType)
            {
                case DelphiStreamConstants.PtByte:
                    // Numeric cases use Convert, which returns 0 for a null string and throws
                    // FormatException for non-numeric text or OverflowException for out-of-range
                    // text, such as "300" for a byte.
                    PropValue = Convert.ToByte(value);
                    break;
                case DelphiStreamConstants.PtSmallint:
                    PropValue = Convert.ToInt16(value);
                    break;
                case DelphiStreamConstants.PtInteger:
                    PropValue = Convert.ToInt32(value);
                    break;
                case DelphiStreamConstants.PtDatetime:
                case DelphiStreamConstants.PtDato:
                    PropValue = Convert.ToDateTime(value, CultureInfo.CurrentUICulture);
                    break;
                case DelphiStreamConstants.PtAndre:
                    PropValue = value;
                    break;
                case DelphiStreamConstants.PtTekst:
                    PropValue = value;
                    break;
                case DelphiStreamConstants.PtBool:
                case DelphiStreamConstants.PtBoolVaerdi:
                    // Convert.ToBoolean accepts only "True" or "False" in any casing and returns
                    // false for null; "1" throws FormatException. The ValdafenDelphiSysConstDekl
                    // codes are set here, PtBoolVaerdi for true and PtBool for false.
                    if (Convert.ToBoolean(value))
                    {
                        PropType = ValdafenDelphiSysConstDekl.PtBoolVaerdi;
                        PropValue = Convert.ToBoolean(value);
                    }
                    else
                    {
                        PropType = ValdafenDelphiSysConstDekl.PtBool;
                        PropValue = Convert.ToBoolean(value);
                    }
                    break;
                case DelphiStreamConstants.PtFri:
                    PropValue = value;
                    break;
                case PtStrings:
                    PropValue = value;
                    break;
                // Any other code is treated as free text: the type becomes PtFri and the string is
                // kept as is.
                default:
                    PropType = ValdafenDelphiSysConstDekl.PtFri;
                    PropValue = value;
                    break;
            }

        }

        /// <summary>
        /// Parses using the type already in PropType, with the ValdafenDelphiSysConstDekl codes,
        /// and reads dates with CurrentUICulture.
        /// </summary>
        public void GetValueFromTypeUi(String value)
        {
            switch (PropType)
            {
                case ValdafenDelphiSysConstDekl.PtByte:
                    PropValue = Convert.ToByte(value);
                    break;
                case ValdafenDelphiSysConstDekl.PtSmallint:
                    PropValue = Convert.ToInt16(value);
                    break;
                case ValdafenDelphiSysConstDekl.PtInteger:
                    PropValue = Convert.ToInt32(value);
                    break;
                case ValdafenDelphiSysConstDekl.PtDatetime:
                case ValdafenDelphiSysConstDekl.PtDato:
                    PropValue = Convert.ToDateTime(value, CultureInfo.CurrentUICulture);
                    break;
                case ValdafenDelphiSysConstDekl.PtAndre:
                    PropValue = value;
                    break;
                case ValdafenDelphiSysConstDekl.PtTekst:
                    PropValue = value;
                    break;
                case ValdafenDelphiSysConstDekl.PtBool:
                case ValdafenDelphiSysConstDekl.PtBoolVaerdi:
                    if (Convert.ToBoolean(value))
                    {
                        PropType = ValdafenDelphiSysConstDekl.PtBoolVaerdi;
                        PropValue = Convert.ToBoolean(value);
                    }
                    else
                    {
                        PropType = ValdafenDelphiSysConstDekl.PtBool;
                        PropValue = Convert.ToBoolean(value);
                    }
                    break;
                case ValdafenDelphiSysConstDekl.PtFri:
                    PropValue = value;
                    break;
                case PtStrings:
                    PropValue = value;
                    break;
                default:
                    PropType = ValdafenDelphiSysConstDekl.PtFri;
                    PropValue = value;
                    break;
            }

        }

        /// <summary>
        /// Same conversions as GetValueFromTypeUi(String), except that dates are parsed with
        /// CurrentCulture rather than CurrentUICulture, which differ when display language and
        /// regional format settings differ.
        /// </summary>
        public void SetValueFromType(String value)
        {
            switch (PropType)
            {
                case ValdafenDelphiSysConstDekl.PtByte:
                    PropValue = Convert.ToByte(value);
                    break;
                case ValdafenDelphiSysConstDekl.PtSmallint:
                    PropValue = Convert.ToInt16(value);
                    break;
                case ValdafenDelphiSysConstDekl.PtInteger:
                    PropValue = Convert.ToInt32(value);
                    break;
                case ValdafenDelphiSysConstDekl.PtDatetime:
                case ValdafenDelphiSysConstDekl.PtDato:
                    PropValue = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                    break;
                case ValdafenDelphiSysConstDekl.PtAndre:
                    PropValue = value;
                    break;
                case ValdafenDelphiSysConstDekl.PtTekst:
                    PropValue = value;
                    break;
                case ValdafenDelphiSysConstDekl.PtBool:
                case ValdafenDelphiSysConstDekl.PtBoolVaerdi:
                    if (Convert.ToBoolean(value))
                    {
                        PropType = ValdafenDelphiSysConstDekl.PtBoolVaerdi;
                        PropValue = Convert.ToBoolean(value);
                    }
                    else
                    {
                        PropType = ValdafenDelphiSysConstDekl.PtBool;
                        PropValue = Convert.ToBoolean(value);
                    }
                    break;
                case ValdafenDelphiSysConstDekl.PtFri:
                    PropValue = value;
                    break;
                case PtStrings:
                    PropValue = value;
                    break;
                default:
                    PropType = ValdafenDelphiSysConstDekl.PtFri;
                    PropValue = value;
                    break;
            }

        }
    }
}
