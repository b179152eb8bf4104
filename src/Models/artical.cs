namespace LanriVex_ver_1._0.Models
{
    using System;
    
    public partial class artical
    {
        /// <summary>
        /// The key is artical_no, artical_name and color, in that order, as articals.Find takes them.
        /// </summary>
        public int artical_no { get; set; }
        public string artical_name { get; set; }
        public string color { get; set; }
        public Nullable<int> stock_in_danger_limit { get; set; }
        public Nullable<int> pair_rate { get; set; }
        public Nullable<int> pair_disc { get; set; }
        public Nullable<bool> a_status { get; set; }
    }
}
