/*
 * Contract for any source of a dictionary mapping fuel-type keys to display labels.
 */
using System;
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model.CostTypes
{
    public interface IFuelType
    {
        Dictionary<String, String> GetFuelTypes();
    }
}
