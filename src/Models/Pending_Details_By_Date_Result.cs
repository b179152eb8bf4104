/*
 * Holds one row of pending-amount data read back by date: customer, invoice, article, color,
 * quantity, date and amount, with every field but p_id allowed to be null.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class Pending_Details_By_Date_Result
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
    }
}
