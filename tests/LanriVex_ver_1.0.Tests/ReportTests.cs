/*
 * Seeds the tests' database with two customers, one article and four sale bills around a 1 to 7
 * December range. Each test then calls a HomeController report action with form fields and
 * compares the returned model, flattened to space-joined text, with the expected rows. xUnit
 * builds a new class instance for every test, so the constructor reseeds the data each time and no
 * test sees another's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using LanriVex_ver_1._0.Controllers;
using LanriVex_ver_1._0.Models;
using Xunit;
using static LanriVex_ver_1._0.Tests.Page;

namespace LanriVex_ver_1._0.Tests
{
    /// <summary>Sale search, weekly report, stock in danger and contact (HomeController).</summary>
    public class ReportTests
    {
        private readonly HomeController home = new HomeController();

        public ReportTests()
        {
            // Emptying first means each test counts only the rows seeded here, so expected
            // counters and totals start from a known state.
            TestDatabase.Clear();
            User();
            foreach (var name in new[] { "Ali", "Bilal" })
            {
                TestDatabase.Execute("INSERT INTO customer (c_name) VALUES (@p0)", name);
            }
            TestDatabase.Execute("INSERT INTO artical (artical_no, artical_name, color) VALUES (7, 'Boot', 'Red')");
            // The range searched below is 01/12 to 07/12: bills 2 and 3 are inside it, 1 and 4 outside.
            Bill(1, "Ali", new DateTime(2026, 11, 30, 23, 0, 0), 100, 1);
            Bill(2, "Ali", new DateTime(2026, 12, 1, 9, 0, 0), 200, 2);
            Bill(3, "Bilal", new DateTime(2026, 12, 7, 18, 30, 0), 300, 3);
            Bill(4, "Ali", new DateTime(2026, 12, 8, 0, 0, 0), 400, 4);
        }

        private static void Bill(int invoice, string name, DateTime date, int total, int items)
        {
            TestDatabase.Execute("INSERT INTO sale_bill VALUES (@p0, @p1, @p2, @p3, @p4, 0, @p2)", invoice, name, total, items, date);
        }

        /// <summary>
        /// Flattens the model of SaleSearch into one string per row. A null ViewData "msg" gives
        /// bill summaries (counter, customer, invoice, quantity, amount); otherwise each row is one
        /// invoice line.
        /// </summary>
        private List<string> Search(string fields)
        {
            var result = (ViewResult)home.SaleSearch(Form(fields));
            return ((List<Sale_Details>)result.Model).Select(d => result.ViewData["msg"] == null
                ? string.Join(" ", d.Counter, d.Cus_Name, d.Invoice_No, d.Total_Qty, d.Total_Amount)
                : string.Join(" ", d.Invoice_No, d.Artical_No, d.Artical_Name, d.Color, d.Pair_Rate, d.Pair_Disc, d.Qty, d.Amount)).ToList();
        }

        [Fact]
        public void Sale_search_by_dates_takes_the_whole_end_date()
        {
            // Bill 3 at 18:30 on 7 December is included although the end field is only a date,
            // while bill 4 at midnight on 8 December is not. The end field is named "date-end"
            // with a hyphen, unlike "date_begin".
            Assert.Equal(new[] { "1 Ali 2 2 200", "2 Bilal 3 3 300" },
                Search("date_begin=2026-12-01&date-end=2026-12-07&name=&namewise=&invoice="));
        }

        [Fact]
        public void Sale_search_by_dates_and_customer()
        {
            // Of bills 2 and 3 in the range, only bill 2 belongs to Ali.
            Assert.Equal(new[] { "1 Ali 2 2 200" }, Search("date_begin=2026-12-01&date-end=2026-12-07&name=Ali&namewise=&invoice="));
        }

        [Fact]
        public void Sale_search_by_invoice_lists_its_lines()
        {
            TestDatabase.Execute("INSERT INTO sale_bill_detail (invoice_no, artical_no, artical_name, color, pair_rate, pair_disc, qty, amount) VALUES (3, 7, 'Boot', 'Red', 100, 10, 3, 270)");

            Assert.Equal(new[] { "3 7 Boot Red 100 10 3 270" }, Search("date_begin=2026-12-01&date-end=2026-12-07&name=&namewise=&invoice=3"));
        }

        [Fact]
        public void Sale_search_of_every_bill_of_a_customer_takes_any_date()
        {
            // Namewise ignores the one-day range and returns Ali's bills 1, 2 and 4, numbered 1 to
            // 3 by the counter. Bilal's bill 3 is left out.
            Assert.Equal(new[] { "1 Ali 1 1 100", "2 Ali 2 2 200", "3 Ali 4 4 400" },
                Search("date_begin=2026-12-01&date-end=2026-12-01&name=&namewise=Ali&invoice="));
        }

        [Fact]
        public void Sale_search_without_dates_returns_the_empty_page()
        {
            // An empty begin date gives a view with no model even though namewise is filled in.
            Assert.Null(((ViewResult)home.SaleSearch(Form("date_begin=&date-end=&name=&namewise=Ali&invoice="))).Model);
        }

        [Fact]
        public void Weekly_report_sums_the_bills_and_receipts_of_the_range()
        {
            foreach (var day in new[] { 30, 1, 7, 8 })
            {
                // Day 30 falls in November, so days 30 and 8 lie outside the range and days 1 and
                // 7 lie inside.
                var date = day == 30 ? new DateTime(2026, 11, 30, 12, 0, 0) : new DateTime(2026, 12, day, 12, 0, 0);
                // Payment is the day, pending payment is ten times the day and claim is a hundred
                // times the day. Day 7, for example, gives 7, 70 and 700.
                TestDatabase.Execute("INSERT INTO reciepts_detail (c_name, payment, pending_payment, claim, r_date) VALUES ('Ali', @p0, @p1, @p2, @p3)", day, day * 10, day * 100, date);
            }

            var report = (List<weekly_report>)((ViewResult)home.WeeklyReport(Form("datebegin=2026-12-01&enddate=2026-12-07"))).Model;

            // Bills 2 and 3 give 200 + 300 = 500 and 2 + 3 = 5 items. Receipts on days 1 and 7
            // give 1 + 7 = 8, 10 + 70 = 80 and 100 + 700 = 800. Single() also checks that the
            // range yields exactly one row.
            Assert.Equal("500 5 8 80 800", string.Join(" ", report.Single().Total_Amount, report[0].Total_Items, report[0].Payment, report[0].Pending_Payment, report[0].Claim));
            // The parameterless action also returns one row, and its total is zero for this seeded
            // data.
            Assert.Equal(0, ((List<weekly_report>)((ViewResult)home.WeeklyReport()).Model).Single().Total_Amount);
        }

        [Fact]
        public void Stock_in_danger_lists_the_article_at_its_limit_and_not_the_one_above_it()
        {
            var articles = new ArticleController();
            // Both articles share a danger limit of 5. Only their stock differs, by one pair.
            articles.Add(Form("artical_id=8&artical_name=Shoe&color=Black&stock_in_danger=5&price=50&discount=5"));
            articles.Add(Form("artical_id=9&artical_name=Sandal&color=Brown&stock_in_danger=5&price=50&discount=5"));
            articles.Add_Stock(Form("artical_id=8&artical_name=Shoe&color=Black&qty=5"));
            articles.Add_Stock(Form("artical_id=9&artical_name=Sandal&color=Brown&qty=6"));

            var rows = (List<stock>)((ViewResult)home.StockSearch()).Model;

            // Shoe, holding exactly 5 pairs, is listed and Sandal, holding 6, is not, so stock
            // equal to the limit counts as in danger.
            Assert.Equal(new[] { "8 Shoe Black 5" }, rows.Select(r => string.Join(" ", r.artical_no, r.artical_name, r.color, r.qty)));
        }

        [Fact]
        public void Contact_shows_its_message()
        {
            Assert.Equal("Your contact page.", ((ViewResult)home.Contact()).ViewData["Message"]);
        }
    }
}
