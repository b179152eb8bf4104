/*
 * Represents a sale invoice header keyed by invoice_no, holding its line items and pending amounts
 * and linking to at most one return bill.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class sale_bill
    {
        public sale_bill()
        {
            // Starting both collections as empty sets lets code add lines to a new bill without a
            // null check.
            this.pending_amounts = new HashSet<pending_amounts>();
            this.sale_bill_detail = new HashSet<sale_bill_detail>();
        }
    
        public int invoice_no { get; set; }
        public string customer_name { get; set; }
        public Nullable<int> total_amount { get; set; }
        public Nullable<int> item_qty { get; set; }
        public Nullable<System.DateTime> s_date { get; set; }
        public Nullable<bool> verification_status { get; set; }
        public Nullable<int> payable_total_amount { get; set; }
    
        public virtual customer customer { get; set; }
        public virtual ICollection<pending_amounts> pending_amounts { get; set; }
        public virtual ICollection<sale_bill_detail> sale_bill_detail { get; set; }
        /// <summary>
        /// This is a single reference rather than a collection, so each bill points to at most one
        /// return bill.
        /// </summary>
        public virtual sale_return_bill sale_return_bill { get; set; }
    }
}
