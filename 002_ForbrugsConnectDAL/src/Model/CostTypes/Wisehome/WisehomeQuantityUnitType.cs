/*
 * Maps unit symbols to display labels, and every symbol maps to itself except "units". Some keys
 * hold non-ASCII characters such as "m³" and "m²", and the default comparer is ordinal and
 * case-sensitive, so a lookup with "m3" or "KWH" finds nothing.
 */
using System;
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes.Wisehome
{
    public class WisehomeQuantityUnitType : IUnitType
    {
        public Dictionary<String, String> GetUnitTypes()
        {
            return new Dictionary<String, String>
            {
                { "m³", "m³" },
                { "m²", "m²"},
                { "L", "L"},
                { "kWh", "kWh"},
                { "MWh", "MWh"},
                { "Wh", "Wh"},
                { "GJ", "GJ"},
                { "J", "J"},
                { "C", "C"},
                { "W", "W"},
                { "units", "Enheder" },
                { "%", "%"},
                { "kg", "kg"},
                { "ton", "ton"}

            };
        }
    }
}
