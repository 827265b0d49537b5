using ForbrugsConnectDAL.Model;
using ForbrugsConnectDAL.Model.CostTypes;

namespace ForbrugsConnect
{
    /// <summary>
    /// The expense form on an existing expense line; saving replaces the line.
    /// </summary>
    public class RedigerRegnskabUdgift : AddRegnskabUdgift
    {
        public RedigerRegnskabUdgift(RegnskabStatusModel regnskabStatus, RegnskabUdgiftModel udgift, ICostType costType, IFuelType fuelType, IUnitType unitType)
            : base(regnskabStatus, costType, fuelType, unitType)
        {
            Text = "Rediger udgift";
            Udgift = udgift;
            VisUdgift();
        }
    }
}
