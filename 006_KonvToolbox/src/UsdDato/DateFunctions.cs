using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace UsdDato
{
    public class DateFunctions
    {
        private static readonly Regex Led = new Regex(@"([+-]?)\s*(\d+)\s*([DUMÅY])", RegexOptions.IgnoreCase);

        /// <summary>
        /// Moves a date by a rule of one or more terms, each a signed number and a unit: D days,
        /// U weeks, M months, Å or Y years, e.g. "+14D" or "+1M -1D". An empty rule leaves the date
        /// as it is; text that holds no term throws FormatException.
        /// </summary>
        public DateTime RelativeDate(DateTime date, string rule)
        {
            if (string.IsNullOrWhiteSpace(rule))
                return date;
            var matches = Led.Matches(rule);
            if (matches.Count == 0)
                throw new FormatException("Ukendt datoregel: " + rule);
            foreach (Match led in matches)
            {
                var antal = int.Parse(led.Groups[2].Value, CultureInfo.InvariantCulture) * (led.Groups[1].Value == "-" ? -1 : 1);
                switch (char.ToUpperInvariant(led.Groups[3].Value[0]))
                {
                    case 'D': date = date.AddDays(antal); break;
                    case 'U': date = date.AddDays(7 * antal); break;
                    case 'M': date = date.AddMonths(antal); break;
                    default: date = date.AddYears(antal); break;
                }
            }
            return date;
        }
    }
}
