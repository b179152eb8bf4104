/*
 * Plain row classes for query results. Each class holds one row as settable properties and has no
 * logic of its own, and nothing here links the classes to one another. Columns that may be absent
 * are Nullable<int>, Nullable<DateTime> or Nullable<bool> and can be null. The few plain int
 * properties always hold a number, which is 0 if never set.
 */
using System;

namespace LanriVex_ver_1._0.Models
{
    /// <summary>
    /// One sold line. sb_id is a plain int and stays 0 until set, while every other number here may
    /// be null.
    /// </summary>
    public class Get_Sale_Invoice_Wise_Result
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
        /// Nothing here ties amount to pair_rate, pair_disc and qty, so the class keeps whatever
        /// value it is given.
        /// </summary>
        public Nullable<int> amount { get; set; }
    }

    /// <summary>
    /// Has the same columns as get_pending_bills_Result plus verification_status.
    /// </summary>
    public class Get_Sale_Name_Wise_Result
    {
        public int invoice_no { get; set; }
        public string customer_name { get; set; }
        public Nullable<int> total_amount { get; set; }
        public Nullable<int> item_qty { get; set; }
        public Nullable<System.DateTime> s_date { get; set; }
        /// <summary>
        /// Can be true, false or null, so a test like "verification_status == true" treats null the
        /// same as false.
        /// </summary>
        public Nullable<bool> verification_status { get; set; }
        public Nullable<int> payable_total_amount { get; set; }
    }

    public class Get_Stock_BY_ID_Result
    {
        public int st_id { get; set; }
        public Nullable<int> artical_no { get; set; }
        public string artical_name { get; set; }
        public Nullable<int> qty { get; set; }
        public string color { get; set; }
    }

    /// <summary>
    /// Here artical_no is a plain int, unlike the nullable artical_no in the stock and sale rows.
    /// </summary>
    public class get_stock_in_danger_Result
    {
        public int artical_no { get; set; }
        public string artical_name { get; set; }
        public string color { get; set; }
        public Nullable<int> stock_in_danger_limit { get; set; }
        /// <summary>
        /// If qty or stock_in_danger_limit is null, a comparison such as "qty &lt;
        /// stock_in_danger_limit" yields false.
        /// </summary>
        public Nullable<int> qty { get; set; }
    }

    /// <summary>
    /// Each total may be null. "TotalPayment ?? 0" then gives 0, while TotalPayment.Value throws
    /// InvalidOperationException.
    /// </summary>
    public class get_total_reciepts_Result
    {
        public Nullable<int> TotalPayment { get; set; }
        public Nullable<int> TotalPeendingPayment { get; set; }
        public Nullable<int> TotalClaim { get; set; }
    }

    /// <summary>
    /// Both totals are nullable and need the same null handling as the receipt totals.
    /// </summary>
    public class get_total_sale_bill_Result
    {
        public Nullable<int> TotalAmount { get; set; }
        public Nullable<int> TotalItems { get; set; }
    }
    /// <summary>
    /// Article rows of one number and name, or of the number's series.
    /// </summary>
    public class Artical_By_Id_Result
    {
        public int artical_no { get; set; }
        public string artical_name { get; set; }
        public string color { get; set; }
        public Nullable<int> stock_in_danger_limit { get; set; }
        public Nullable<int> pair_rate { get; set; }
        public Nullable<int> pair_disc { get; set; }
    }
    /// <summary>
    /// Carries a single nullable rate and no article key.
    /// </summary>
    public class Get_Artical_Price_Result
    {
        public Nullable<int> pair_rate { get; set; }
    }
    /// <summary>
    /// One row per unverified bill of a customer.
    /// </summary>
    public class get_pending_bills_Result
    {
        public int invoice_no { get; set; }
        public string customer_name { get; set; }
        public Nullable<int> total_amount { get; set; }
        public Nullable<int> item_qty { get; set; }
        public Nullable<System.DateTime> s_date { get; set; }
        public Nullable<int> payable_total_amount { get; set; }
    }
    /// <summary>
    /// One invoice line with its bill's header values repeated on every row.
    /// </summary>
    public class Get_Report_Data_Result
    {
        public Nullable<int> artical_no { get; set; }
        public string artical_name { get; set; }
        public Nullable<int> pair_rate { get; set; }
        public Nullable<int> pair_disc { get; set; }
        public Nullable<int> qty { get; set; }
        public Nullable<int> amount { get; set; }
        public string customer_name { get; set; }
        public Nullable<int> total_amount { get; set; }
        public Nullable<int> item_qty { get; set; }
        public Nullable<System.DateTime> s_date { get; set; }
    }
    /// <summary>
    /// Has the same four columns as the next two classes, but the types are separate, so a list of
    /// one cannot be assigned to a variable of another without copying each row.
    /// </summary>
    public class Get_Sale_Date_Invoice_Wise_Result
    {
        public int invoice_no { get; set; }
        public string customer_name { get; set; }
        public Nullable<int> total_amount { get; set; }
        public Nullable<int> item_qty { get; set; }
    }
    public class Get_Sale_Date_Name_Wise_Result
    {
        public int invoice_no { get; set; }
        public string customer_name { get; set; }
        public Nullable<int> total_amount { get; set; }
        public Nullable<int> item_qty { get; set; }
    }
    public class Get_Sale_Date_Wise_Result
    {
        public int invoice_no { get; set; }
        public string customer_name { get; set; }
        public Nullable<int> total_amount { get; set; }
        public Nullable<int> item_qty { get; set; }
    }
}
