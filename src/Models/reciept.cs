/*
 * Holds a customer's dues and pending amount, linked by c_name to one customer object.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class reciept
    {
        public string c_name { get; set; }
        public Nullable<decimal> dues { get; set; }
        public Nullable<int> pending_amount { get; set; }
    
        public virtual customer customer { get; set; }
    }
}
