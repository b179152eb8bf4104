namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class customer
    {
        /// <summary>
        /// Customers are identified by name, which is the key.
        /// </summary>
        public string c_name { get; set; }
        public Nullable<decimal> mobile_no { get; set; }
        public Nullable<int> book_page_no { get; set; }
        public string c_address { get; set; }
        public Nullable<bool> c_status { get; set; }
    }
}
