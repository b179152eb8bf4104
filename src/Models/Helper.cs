namespace LanriVex_ver_1._0.Models
{
    /// <summary>
    /// Static members are shared by every request and user in the process, and they keep their
    /// values between requests.
    /// </summary>
    public static class Helper
    {
        private static int? total_Amount;
        private static int? actual_Payable_Total_Amount;
        private static int? total_qty;
        /// <summary>
        /// Counter starts at 0 and NotExist starts at false. Nothing here ever resets them.
        /// </summary>
        private static int counter;
        private static string msg;
        private static bool notExist;

        public static int? Total_Amount
        {
            get { return total_Amount; }
            set { total_Amount = value; }
        }

        public static int? Actual_Payable_Total_Amount
        {
            get { return actual_Payable_Total_Amount; }
            set { actual_Payable_Total_Amount = value; }
        }

        public static int? Total_qty
        {
            get { return total_qty; }
            set { total_qty = value; }
        }

        public static int Counter
        {
            get { return counter; }
            set { counter = value; }
        }

        public static string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        public static bool NotExist
        {
            get { return notExist; }
            set { notExist = value; }
        }
    }
}
