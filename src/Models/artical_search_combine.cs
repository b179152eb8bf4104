namespace LanriVex_ver_1._0.Models
{
    using System;
    
    /// <summary>
    /// One row of the article search that the Article page shows.
    /// </summary>
    public class artical_search_combine
    {
        public Nullable<int> Artical_No { get; set; }
        public string Artical_Name { get; set; }
        public string Color { get; set; }
        public Nullable<int> Qty { get; set; }
        public Nullable<int> Stock_In_Danger_Limit { get; set; }
        public Nullable<int> Pair_Rate { get; set; }
        public Nullable<int> Pair_Disc { get; set; }
        public string Search_Option { get; set; }
    }
}
