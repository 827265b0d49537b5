/*
 * Exception that carries a LicenseExceptionCode next to its message; the constructor sets the code
 * once and it stays read-only.
 */
using System;

namespace ModuleCaller
{
    public class LicenseException : Exception
    {
        public enum LicenseExceptionCode
        {
            None,
            LicenseError,
            ConnectError
        }

        public LicenseExceptionCode LicenseCode { get; }

        public LicenseException(string message, LicenseExceptionCode code) : base(message)
        {
            LicenseCode = code;
        }
    }
}
