/*
 * Stores one pending amount on an invoice line, keyed by p_id, with customer, article and invoice
 * values kept both as raw columns and as linked objects.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class pending_amounts
    {
        public int p_id { get; set; }
        public string c_name { get; set; }
        public Nullable<int> invoice_no { get; set; }
        public Nullable<int> artical_no { get; set; }
        public string artical_name { get; set; }
        public string color { get; set; }
        public Nullable<int> qty { get; set; }
        public Nullable<System.DateTime> p_date { get; set; }
        public Nullable<int> amount { get; set; }
    
        /// <summary>
        /// Each link is a single object, so a pending row refers to at most one article, customer
        /// and bill.
        /// </summary>
        public virtual artical artical { get; set; }
        public virtual customer customer { get; set; }
        public virtual sale_bill sale_bill { get; set; }
    }
}
