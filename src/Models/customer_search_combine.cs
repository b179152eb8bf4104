/*
 * Holds one row of a customer search, flattened for JSON; each search type fills only its own
 * columns, and a search with no name gives one row whose Search_Type is "0".
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    
    /// <summary>
    /// One row of the customer search; each search type fills its own columns.
    /// </summary>
    public class customer_search_combine
    {
        public string Name { get; set; }
        /// <summary>
        /// Stored as a decimal, so a number typed with a leading zero comes back without it:
        /// 03009999999 reads 3009999999.
        /// </summary>
        public Nullable<decimal> Mobile { get; set; }
        public string Address { get; set; }
        public Nullable<int> Book_Page_No { get; set; }
        public Nullable<int> Artical_No { get; set; }
        public string Artical_Name { get; set; }
        public Nullable<int> Price { get; set; }
        public Nullable<int> Discount { get; set; }
        public Nullable<int> Disc_For_All { get; set; }
        public Nullable<int> Invoice_No { get; set; }
        public string Color { get; set; }
        public Nullable<int> Qty { get; set; }
        public Nullable<int> Amount { get; set; }
        public System.DateTime Date { get; set; }
        public Nullable<decimal> Remaining_amount { get; set; }
        public Nullable<int> Remaining_Pending_Amount { get; set; }
        public string Search_Type { get; set; }
    }
}
