/*
 * Stores one special-pricing entry for a customer, keyed by sc_id: an article's pair rate and
 * discount, a discount for all articles and a status flag, tied to one customer.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class special_customer
    {
        public int sc_id { get; set; }
        public string c_name { get; set; }
        public Nullable<int> artical_no { get; set; }
        public string artical_name { get; set; }
        public Nullable<int> pair_rate { get; set; }
        public Nullable<int> pair_disc { get; set; }
        public Nullable<int> disc_for_all_articals { get; set; }
        public Nullable<bool> s_status { get; set; }
    
        public virtual customer customer { get; set; }
    }
}
