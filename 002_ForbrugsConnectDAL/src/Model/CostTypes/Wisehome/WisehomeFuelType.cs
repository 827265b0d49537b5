/*
 * Maps six lower-case, underscore-separated fuel keys to Danish display labels. Each call returns
 * a new dictionary, and keys are matched case-sensitively, so "Biogas" would not find "biogas".
 */
using System;
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes.Wisehome
{
    public class WisehomeFuelType : IFuelType
    {
        public Dictionary<String, String> GetFuelTypes()
        {
            return new Dictionary<String, String>
            {
                {"biogas", "Biogas"},
                {"district_heating", "Fjernvarme"},
                {"heat_pump", "Varmepumpe"},
                {"heating_oil", "Fyringsolie"},
                {"natural_gas", "Naturgas"},
                {"wood_pellets", "Træpiller"}

            };
        }
    }
}
