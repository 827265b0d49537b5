using System;

namespace ModuleCaller.Models
{
    public class LogUsagePayment
    {
        public string CustomerNo { get; set; }
        public int ProgramCode { get; set; }
        public string UserId { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
    }
}
