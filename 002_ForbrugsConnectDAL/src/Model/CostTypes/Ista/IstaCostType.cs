/*
 * Maps cost-type codes to display text through one method that builds a new dictionary on every
 * call, so each caller gets its own copy and changing it affects no other caller. Most utility
 * groups, HEAT through OTHER, come as a base code followed by a _SUPPLY and an _OPERATION variant.
 * The LEASING_FEE_ codes end in a meter-kind suffix. The remaining codes stand alone.
 */
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes.Ista
{
    /// <summary>
    /// Has no fields or state. The only behaviour is the code table returned below, so creating
    /// several instances makes no difference.
    /// </summary>
    public class IstaCostType : ICostType
    {
        /// <summary>
        /// Lookups use the default string comparer, which is case-sensitive, so "heat" does not
        /// find "HEAT". An unknown code makes the indexer throw KeyNotFoundException, so callers
        /// holding codes from outside should use TryGetValue.
        /// </summary>
        public Dictionary<string, string> GetCostTypes()
        {
            // The collection initializer calls Add for each pair. A duplicate key added here would
            // therefore throw ArgumentException on every call, not when the code is built.
            return new Dictionary<string, string>
            {
                { "HEAT", "Varme" },
                { "HEAT_SUPPLY", "Varme levering/transport" },
                { "HEAT_OPERATION", "Varme drift" },
                { "HOT_WATER", "Varmt vand" },
                { "HOT_WATER_SUPPLY", "Varmt vand levering/transport" },
                { "HOT_WATER_OPERATION", "Varmt vand drift" },
                { "TAP_WATER", "Brugsvand" },
                { "TAP_WATER_SUPPLY", "Brugsvand levering/transport" },
                { "TAP_WATER_OPERATION", "Brugsvand drift" },
                { "ELECTRICITY", "EL" },
                { "ELECTRICITY_SUPPLY", "EL levering/transport" },
                { "ELECTRICITY_OPERATION", "EL drift" },
                { "ENERGY", "Energi" },
                { "ENERGY_SUPPLY", "Energi levering/transport" },
                { "ENERGY_OPERATION", "Energi drift" },
                { "COOLING", "Køling" },
                { "COOLING_SUPPLY", "Køling levering/transport" },
                { "COOLING_OPERATION", "Køling drift" },
                { "GARBAGE", "Renovation" },
                { "GARBAGE_SUPPLY", "Renovation levering/transport" },
                { "GARBAGE_OPERATION", "Renovation drift" },
                { "SEWAGE", "Spildevand" },
                { "SEWAGE_SUPPLY", "Spildevand levering/transport" },
                { "SEWAGE_OPERATION", "Spildevand drift" },
                { "RAINWATER", "Regnvand" },
                { "RAINWATER_SUPPLY", "Regnvand levering/transport" },
                { "RAINWATER_OPERATION", "Regnvand drift" },
                { "LIGHTING", "Belysning" },
                { "LIGHTING_SUPPLY", "Belysning levering/transport" },
                { "LIGHTING_OPERATION", "Belysning drift" },
                { "OTHER", "Andet" },
                { "OTHER_SUPPLY", "Andet levering/transport" },
                { "OTHER_OPERATION", "Andet drift" },
                { "MANAGEMENT", "Administration" },
                { "SUPERVISION", "Ejendomsfunktionær" },
                { "WINTER_OPERATION", "Vinterbekæmpelse" },
                { "BUILDING_OPERATION", "Bygningsvedligeholdelse" },
                { "STREET_OPERATION", "Gaderenholdelse" },
                { "GARDEN_OPERATION", "Udendørsarealer" },
                { "CLEANING", "Rengøring" },
                { "INSURANCE", "Forsikring" },
                { "PEST_CONTROL", "Skadedyrsbekæmpelse" },
                { "TAX", "Afgifter" },
                { "LIFT_OPERATION", "Elevatordrift" },
                { "LAUNDRY_OPERATION", "Vaskeridrift" },
                { "TV", "TV" },
                { "INTERNET", "Internet" },
                { "PHONE", "Telefon" },
                { "LEASING_FEE_HUMID", "Leasingydelse fugtmålere" },
                { "LEASING_FEE_CW", "Leasingydelse koldtvandsmålere" },
                { "LEASING_FEE_ELEC", "Leasingydelse EL-målere" },
                { "LEASING_FEE_ENERGY", "Leasingydelse energimålere" },
                { "LEASING_FEE_GAS", "Leasingydelse gasmålere" },
                { "LEASING_FEE_HCA", "Leasingydelse radiatormålere" },
                { "LEASING_FEE_HW", "Leasingydelse varmtvandsmålere" },
                { "LEASING_FEE_OIL", "Leasingydelse oliemålere" },
                { "LEASING_FEE_EVOLUME", "Leasingydelse evolumenmålere" },
                { "LEASING_FEE_TEMPERAT", "Leasingydelse temperaturmålere" },
                { "LEASING_FEE_VOLUME", "Leasingydelse volumenmålere" },
                { "LEASING_FEE_SMOKE", "Leasingydelse røgalarmer" }
            };
        }
    }
}
