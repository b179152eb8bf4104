/*
 * Holds one line of a return invoice with the same article, color, rate, discount, quantity and
 * amount fields as a sale line, linked to one article and one return bill.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class sale_return_bill_detail
    {
        public int sr_id { get; set; }
        public Nullable<int> invoice_no { get; set; }
        public Nullable<int> artical_no { get; set; }
        public string artical_name { get; set; }
        public string color { get; set; }
        public Nullable<int> pair_rate { get; set; }
        public Nullable<int> pair_disc { get; set; }
        public Nullable<int> qty { get; set; }
        public Nullable<int> amount { get; set; }
    
        public virtual artical artical { get; set; }
        public virtual sale_return_bill sale_return_bill { get; set; }
    }
}
