/*
 * Represents a return invoice header with the same totals, date and verification fields as a sale
 * bill, holding its own return lines and linking back to one sale bill.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class sale_return_bill
    {
        public sale_return_bill()
        {
            // The detail set starts empty so return lines can be added to a new return bill
            // without a null check.
            this.sale_return_bill_detail = new HashSet<sale_return_bill_detail>();
        }
    
        public int invoice_no { get; set; }
        public string customer_name { get; set; }
        public Nullable<int> total_amount { get; set; }
        public Nullable<int> payable_total_amount { get; set; }
        public Nullable<int> item_qty { get; set; }
        public Nullable<System.DateTime> s_date { get; set; }
        public Nullable<bool> verification_status { get; set; }
    
        public virtual customer customer { get; set; }
        public virtual sale_bill sale_bill { get; set; }
        public virtual ICollection<sale_return_bill_detail> sale_return_bill_detail { get; set; }
    }
}
