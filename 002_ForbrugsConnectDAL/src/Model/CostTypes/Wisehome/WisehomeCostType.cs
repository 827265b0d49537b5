/*
 * Maps three lower-case cost-type keys to Danish display labels, and builds a new dictionary on
 * each call.
 */
using System;
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes.Wisehome
{
    public class WisehomeCostType : ICostType
    {
        public Dictionary<String, String> GetCostTypes()
        {
            return new Dictionary<String, String>
            {
                {"heat", "Varme"},
                {"water", "Vand"},
                {"electricity", "El"}

            };
        }
    }
}
