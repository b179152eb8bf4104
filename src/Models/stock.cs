/*
 * A stock row holding an item's number, name, quantity and color, plus a virtual reference to its
 * artical.
 */
using System;
using System.Web;

namespace LanriVex_ver_1._0.Models
{
    public class stock
    {
        public int st_id { get; set; }
        public Nullable<int> artical_no { get; set; }
        public string artical_name { get; set; }
        public Nullable<int> qty { get; set; }
        public string color { get; set; }
        public virtual artical artical { get; set; }
    }
}
