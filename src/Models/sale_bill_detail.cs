/*
 * Holds one line of a sale invoice: article, color, pair rate, pair discount, quantity and amount,
 * with invoice_no tying it to its sale_bill.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class sale_bill_detail
    {
        public int sb_id { get; set; }
        public Nullable<int> invoice_no { get; set; }
        public Nullable<int> artical_no { get; set; }
        public string artical_name { get; set; }
        public string color { get; set; }
        public Nullable<int> pair_rate { get; set; }
        public Nullable<int> pair_disc { get; set; }
        public Nullable<int> qty { get; set; }
        /// <summary>
        /// The amount is stored as it is set; nothing here computes it from qty and the rates.
        /// </summary>
        public Nullable<int> amount { get; set; }
    
        public virtual artical artical { get; set; }
        public virtual sale_bill sale_bill { get; set; }
    }
}
