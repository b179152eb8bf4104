/*
 * Checks HomeController.Stock, which takes the sale form as one query string and returns the stock
 * rows that match its article number and name. Articles and stock are inserted with raw SQL after
 * the database is cleared, and no user session is set up.
 */
using System.Collections.Generic;
using System.Linq;
using LanriVex_ver_1._0.Controllers;
using LanriVex_ver_1._0.Models;
using Xunit;

namespace LanriVex_ver_1._0.Tests
{
    public class HomeControllerTests
    {
        public HomeControllerTests()
        {
            TestDatabase.Clear();
        }

        [Fact]
        public void Stock_lists_the_stock_rows_of_the_article_in_its_string_and_none_without_stock()
        {
            foreach (var color in new[] { "Red", "Black" })
            {
                TestDatabase.Execute("INSERT INTO artical (artical_no, artical_name, color) VALUES (@p0, @p1, @p2)", 7, "Boot", color);
            }
            TestDatabase.Execute("INSERT INTO artical (artical_no, artical_name, color) VALUES (@p0, @p1, @p2)", 8, "Boot", "Red");
            TestDatabase.Execute("INSERT INTO stock (artical_no, artical_name, color, qty) VALUES (@p0, @p1, @p2, @p3)", 7, "Boot", "Red", 5);
            TestDatabase.Execute("INSERT INTO stock (artical_no, artical_name, color, qty) VALUES (@p0, @p1, @p2, @p3)", 7, "Boot", "Black", 3);
            TestDatabase.Execute("INSERT INTO stock (artical_no, artical_name, color, qty) VALUES (@p0, @p1, @p2, @p3)", 8, "Boot", "Red", 9);

            // The form names Red, yet both colours of 7 Boot come back, while article 8's Red
            // stock is left out.
            var rows = (List<Sale_Details>)new HomeController()
                .Stock("invoice_no=1&cus_name=x&artical_no=7&artical_name=Boot&qty=1&color=Red").Data;
            // Number 8 exists only as Boot, so asking for 8 Shoe finds nothing, even though 8 has
            // stock.
            var none = (List<Sale_Details>)new HomeController()
                .Stock("invoice_no=1&cus_name=x&artical_no=8&artical_name=Shoe&qty=1&color=Red").Data;

            // The strings are sorted before comparing, so the check does not depend on the order
            // the rows come back in.
            Assert.Equal(new[] { "7 Boot Black 3", "7 Boot Red 5" },
                rows.Select(r => r.Artical_No + " " + r.Artical_Name + " " + r.Color + " " + r.Qty).OrderBy(r => r));
            Assert.Empty(none);
        }
    }
}
