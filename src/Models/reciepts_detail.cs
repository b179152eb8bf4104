/*
 * Records one receipt keyed by r_id: previous dues, pending amount, payment, pending payment,
 * claim and remaining balance on r_date, each nullable, tied to one customer.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class reciepts_detail
    {
        public int r_id { get; set; }
        public string c_name { get; set; }
        public Nullable<int> dues_prev { get; set; }
        public Nullable<int> pending_amount { get; set; }
        public Nullable<int> payment { get; set; }
        public Nullable<int> pending_payment { get; set; }
        public Nullable<int> claim { get; set; }
        public Nullable<int> remaining { get; set; }
        public Nullable<System.DateTime> r_date { get; set; }
    
        public virtual customer customer { get; set; }
    }
}
