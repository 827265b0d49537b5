/*
 * Contract for any source of a dictionary mapping cost-type keys to display labels.
 */
using System;
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes
{
    public interface ICostType
    {
        Dictionary<String, String> GetCostTypes();
    }
}
