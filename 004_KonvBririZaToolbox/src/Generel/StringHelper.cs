using System.Globalization;

namespace KonvBririZaToolbox.Generel
{
    public class StringHelper
    {
        /// <summary>
        /// Konverterer double værdi til en string afhængig af kulturinfo
        /// F.eks. 5765.75 -> 5.765,75
        /// </summary>
        /// <param name="belob"></param>
        /// <returns></returns>
        public static string ToBoligBelobString(double? belob)
        {
            if (belob == null) return string.Empty;
            // The culture is fixed to da-DK regardless of the thread culture. "N" gives two
            // decimals with '.' grouping and ',' decimals.
            var ci = CultureInfo.CreateSpecificCulture("da-DK");
            return belob?.ToString("N", ci);
        }

        /// <summary>
        /// Konverterer dato i format yyyy-mm-dd til dd-mm-yyyy format
        /// F.eks. 2016-03-11 -> 11-03-2016
        /// </summary>
        /// <param name="dato"></param>
        /// <returns></returns>
        public static string ToBoligDatoString(System.DateTime? dato)
        {
            if (dato == null) return string.Empty;
            // MM is month (mm would be minutes), and the time part is dropped. The dashes are
            // literal in this custom format.
            return dato?.ToString("dd-MM-yyyy");
        }
    }
}
