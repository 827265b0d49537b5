/*
 * Supplies upper-case unit codes mapped to display labels, where many codes map to themselves and
 * the rest map to Danish words. The method builds a fresh dictionary on every call, so a caller
 * can change its copy without affecting other callers.
 */
using System;
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes.Ista
{
    public class IstaQuantityUnitType : IUnitType
    {
        public Dictionary<String, String> GetUnitTypes()
        {
            // Keys use the default ordinal, case-sensitive comparer, so a lookup must match case
            // exactly. "kVA" is stored with a lower-case k while the other codes are upper case,
            // so "KVA" would not be found. A repeated key would throw ArgumentException when this
            // initializer runs.
            return new Dictionary<String, String>
            {
                {"KJ", "KJ"},
                {"GJ", "GJ"},
                {"WH", "WH"},
                {"KWH", "KWH"},
                {"MWH", "MWH"},
                {"KCAL", "KCAL"},
                {"M3", "M3"},
                {"FOREST_M3", "Skovrummeter"},
                {"M2", "M2"},
                {"LITRES", "Liter"},
                {"PERSONS", "Personer"},
                {"PERSON_DAYS", "Persondage"},
                {"PERSON_MONTHS", "Personmåneder"},
                {"PERCENT", "Procent"},
                {"PERMILLE", "Promille"},
                {"FACTOR", "Faktor"},
                {"WATTS", "Watt"},
                {"YEARS", "År"},
                {"MONTHS", "Måneder"},
                {"DAYS", "Dage"},
                {"DEGREE_DAYS", "Graddage"},
                {"STROKES", "Tællerslag"},
                {"KJPRSEC", "KJPRSEC"},
                {"CONSUMP_UNITS", "Forbrugsenheder"},
                {"CONSUMP_VALUE", "Forbrugstal"},
                {"KG", "KG"},
                {"TON", "Ton"},
                {"UNITS", "Enheder"},
                {"SHARES", "Andele"},
                {"COUNTS", "Tællerskridt"},
                {"VA", "VA" },
                {"kVA", "kVA" },
                {"UNKNOWN", "Ukendt" }

            };
        }
    }
}
