/*
 * Contract for any source of a dictionary mapping unit keys to display labels.
 */
using System;
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes
{
    public interface IUnitType
    {
        Dictionary<String, String> GetUnitTypes();
    }
}
