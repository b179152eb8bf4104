namespace LanriVex_ver_1._0.Models
{
    using System;
    
    /// <summary>
    /// One unverified bill of a customer, with the customer's dues and the running sums.
    /// </summary>
    public class customer_combine
    {
        public Nullable<System.DateTime> S_date { get; set; }
        public string Cus_Name { get; set; }
        public Nullable<int> Invoice_No { get; set; }
        public Nullable<int> Item_Qty { get; set; }
        public Nullable<int> Total_Bill_Amount { get; set; }
        public Nullable<int> Pending_Dues { get; set; }
        public Nullable<decimal> Prev_Dues { get; set; }
        public Nullable<int> Total_Amount { get; set; }
        public Nullable<int> Actual_Total_Amount_Payable { get; set; }
        public Nullable<int> Actual_Payable_Sum { get; set; }
    }
}
