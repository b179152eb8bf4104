/*
 * Carries one sale line together with bill-level totals and a message, as a plain class of private
 * fields wrapped by get/set properties with no checks or derived values.
 */
using System;
using System.Web;

namespace LanriVex_ver_1._0.Models
{
    public class Sale_Details
    {
        private Nullable<System.DateTime> date;
        private Nullable<int> invoice_No;
        private string cus_Name;
        private Nullable<int> artical_No;
        private string artical_Name;
        private Nullable<int> qty;
        private string color;
        private Nullable<int> pair_Rate;
        private Nullable<int> pair_Disc;
        private Nullable<int> amount;
        /// <summary>
        /// Counter is the only non-nullable number here, so a new instance starts it at 0 rather
        /// than null.
        /// </summary>
        private int counter;
        /// <summary>
        /// Total_Qty and Total_Amount sit beside the per-line fields, and nothing in this class
        /// computes them, so whatever fills the object must set them.
        /// </summary>
        private Nullable<int> total_Qty;
        private Nullable<int> total_Amount;
        private string msg;
        private Nullable<int> row_Id;

        /// <summary>
        /// Each property reads and writes only its own backing field, so changing Qty or Pair_Rate
        /// leaves Amount as it was.
        /// </summary>
        public Nullable<DateTime> Date { get => date; set => date = value; }
        public Nullable<int> Invoice_No { get => invoice_No; set => invoice_No = value; }
        public string Cus_Name { get => cus_Name; set => cus_Name = value; }
        public Nullable<int> Artical_No { get => artical_No; set => artical_No = value; }
        public string Artical_Name { get => artical_Name; set => artical_Name = value; }
        public Nullable<int> Qty { get => qty; set => qty = value; }
        public string Color { get => color; set => color = value; }
        public Nullable<int> Pair_Rate { get => pair_Rate; set => pair_Rate = value; }
        public Nullable<int> Pair_Disc { get => pair_Disc; set => pair_Disc = value; }
        public Nullable<int> Amount { get => amount; set => amount = value; }
        public int Counter { get => counter; set => counter = value; }
        public Nullable<int> Total_Qty { get => total_Qty; set => total_Qty = value; }
        public Nullable<int> Total_Amount { get => total_Amount; set => total_Amount = value; }
        public string Msg { get => msg; set => msg = value; }
        public Nullable<int> Row_Id { get => row_Id; set => row_Id = value; }
    }
}
