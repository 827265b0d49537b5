/*
 * Maps fuel-type codes to display text. Like IstaCostType, it returns a fresh dictionary per call
 * and keeps no state.
 */
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes.Ista
{
    public class IstaFuelType : IFuelType
    {
        public Dictionary<string, string> GetFuelTypes()
        {
            // Keys are case-sensitive uppercase codes. A duplicate key would throw
            // ArgumentException each time this runs.
            return new Dictionary<string, string>()
            {
                { "LIGHT_FUEL_OIL", "Let fyringsolie" },
                { "HEAVY_FUEL_OIL", "Svær fyringsolie" },
                { "COOKING_COAL", "Koks" },
                { "BROWN_COAL", "Brunkul" },
                { "HARD_COAL", "Stenkul" },
                { "PEAT", "Tørv" },
                { "LIGHT_NAT_GAS", "Naturgas" },
                { "HEAVY_NAT_GAS", "Tung naturgas" },
                { "BIO_GAS", "Biogas" },
                { "LPG", "LPG" },
                { "COOKING_GAS", "Kogegas" },
                { "LOCAL_DIST_HEATING", "Centralvarme" },
                { "DISTRICT_HEATING", "Fjernvarme" },
                { "EPOWER", "EL" },
                { "FIREWOOD", "Ovntørret brænde" },
                { "AIR_DRIED_FIREWOOD", "Lufttørret brænde" },
                { "WOODCHIPS", "Træflis" },
                { "WOODPELLETS", "Træpiller" },
                { "GEO_THERMAL_HEAT", "Jordvarme" }
            };
        }
    }
}
