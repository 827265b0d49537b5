using System;
using System.Text;

namespace KonvToolbox
{
    public static class WinApiHelper
    {
        /// <summary>
        /// The message of the exception and of each inner exception, one a line, outermost first.
        /// </summary>
        public static string FlattenException(Exception exception)
        {
            var text = new StringBuilder();
            for (var ex = exception; ex != null; ex = ex.InnerException)
                text.AppendLine(ex.Message);
            return text.ToString();
        }
    }

    public static class ExceptionExtensions
    {
        public static string FlattenException(this Exception exception)
        {
            return WinApiHelper.FlattenException(exception);
        }
    }
}
