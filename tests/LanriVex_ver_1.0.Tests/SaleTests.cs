/*
 * Exercises HomeController's sale, sale-return, delete, bill and verify actions against a fresh
 * database. The constructor seeds it through the Customer and Article controllers: customers Ali
 * and Bilal, a 20 discount on Boot for Ali only, Boot at 100 less 10, Shoe at 50 less 5, and 10
 * pairs of each. Tests open the Sale or SaleReturn page before posting lines. They read the JSON
 * Data of each action and then check sale_bill, stock and reciepts directly with
 * TestDatabase.Rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using LanriVex_ver_1._0.Controllers;
using LanriVex_ver_1._0.Models;
using Xunit;
using static LanriVex_ver_1._0.Tests.Page;

namespace LanriVex_ver_1._0.Tests
{
    /// <summary>The Sale and Sale Return pages, the bill and its verification (HomeController).</summary>
    public class SaleTests
    {
        private readonly HomeController home = new HomeController();

        public SaleTests()
        {
            TestDatabase.Clear();
            User();
            var articles = new ArticleController();
            var customers = new CustomerController();
            customers.Add(Form("name=Ali&mobile_no=1&book_page_no=1&address=x"));
            customers.Add(Form("name=Bilal&mobile_no=2&book_page_no=2&address=y"));
            // Ali's special entry leaves the price empty and sets a discount of 20 on article 7.
            // This is why Ali's payable amounts come out below the billed amounts.
            customers.Add_Special(Form("cus_name=Ali&artical_no=7&artical_name=Boot&price=&discount=20&disc_for_all="));
            articles.Add(Form("artical_id=7&artical_name=Boot&color=Red&stock_in_danger=2&price=100&discount=10"));
            articles.Add(Form("artical_id=8&artical_name=Shoe&color=Black&stock_in_danger=2&price=50&discount=5"));
            articles.Add_Stock(Form("artical_id=7&artical_name=Boot&color=Red&qty=10"));
            articles.Add_Stock(Form("artical_id=8&artical_name=Shoe&color=Black&qty=10"));
        }

        /// <summary>
        /// Returns the invoice number the Sale page offers. Calling it also opens the sale before
        /// any lines are posted.
        /// </summary>
        private object OpenSale()
        {
            return ((ViewResult)home.Sale()).ViewData["invoice_no"];
        }

        private object Line(string action, string funcParam)
        {
            // The action name picks between the sale and sale-return line actions. Data is either
            // a list of lines or an error string.
            return action == "Sale" ? home.Sale_Detail(funcParam).Data : home.Sale_Return_Detail(funcParam).Data;
        }

        private static string Fields(int invoice, string name, int no, string article, int qty, string color)
        {
            return "invoice_no=" + invoice + "&cus_name=" + name + "&artical_no=" + no + "&artical_name=" + article + "&qty=" + qty + "&color=" + color;
        }

        private static List<string> Bill(int invoice)
        {
            return TestDatabase.Rows("SELECT customer_name, item_qty, total_amount, payable_total_amount, verification_status FROM sale_bill WHERE invoice_no = @p0", invoice);
        }

        private static List<string> Stock()
        {
            return TestDatabase.Rows("SELECT artical_no, qty FROM stock ORDER BY artical_no");
        }

        /// <summary>
        /// Sells Ali 2 Boots and 1 Shoe on invoice 1, the state that several tests start from.
        /// </summary>
        private void SellTwoLines()
        {
            OpenSale();
            Line("Sale", Fields(1, "Ali", 7, "Boot", 2, "Red"));
            Line("Sale", Fields(1, "Ali", 8, "Shoe", 1, "Black"));
        }

        [Fact]
        public void The_sale_page_offers_invoice_1_on_no_bills_then_the_next_number()
        {
            Assert.Equal(1, OpenSale());
            Line("Sale", Fields(1, "Bilal", 7, "Boot", 1, "Red"));
            // Once invoice 1 exists in sale_bill, the page offers the next number.
            Assert.Equal(2, OpenSale());
        }

        [Fact]
        public void Two_lines_take_the_amount_at_the_article_discount_and_the_payable_at_the_special_one()
        {
            OpenSale();
            var first = (List<Sale_Details>)Line("Sale", Fields(1, "Ali", 7, "Boot", 2, "Red"));
            var second = (List<Sale_Details>)Line("Sale", Fields(1, "Ali", 8, "Shoe", 1, "Black"));

            // Boot at 100 less the article discount of 10 gives 90 a pair, so 2 pairs give 180.
            Assert.Equal("1 180 2 180 1", string.Join(" ", first[0].Counter, first[0].Amount, first[0].Total_Qty, first[0].Total_Amount, first[0].Row_Id));
            // Shoe at 50 less 5 gives 45, so the running totals become 3 pairs and 180 + 45 = 225.
            Assert.Equal("2 45 3 225 2", string.Join(" ", second[0].Counter, second[0].Amount, second[0].Total_Qty, second[0].Total_Amount, second[0].Row_Id));
            // The payable amount uses Ali's special discount of 20 instead: (100 − 20) × 2 + 45 =
            // 205. The bill starts unverified.
            Assert.Equal(new[] { "Ali 3 225 205 False" }, Bill(1));
            // Stock falls from 10 to 8 for Boot and from 10 to 9 for Shoe.
            Assert.Equal(new[] { "7 8", "8 9" }, Stock());
        }

        [Fact]
        public void Removing_a_line_gives_its_stock_back_and_lowers_the_totals()
        {
            SellTwoLines();

            // Row id 2 is the Shoe line. Deleting it a second time finds no row and answers the
            // error.
            var totals = (List<weekly_report>)home.delete("2").Data;
            Assert.Equal("Error: Invalid Operation...", Answer(home.delete("2").Data));

            Assert.Equal("180 2", totals[0].Total_Amount + " " + totals[0].Total_Items);
            // The total falls to 180 and the item count to 2, while the stored payable amount
            // stays at 205.
            Assert.Equal(new[] { "Ali 2 180 205 False" }, Bill(1));
            // Shoe goes back to 10 pairs, and only the Boot line's row id remains.
            Assert.Equal(new[] { "7 8", "8 10" }, Stock());
            Assert.Equal(new[] { "1" }, TestDatabase.Rows("SELECT sb_id FROM sale_bill_detail"));
        }

        [Fact]
        public void A_sale_return_takes_the_stock_back_and_lowers_the_dues_by_the_payable_amount()
        {
            SellTwoLines();
            // Verifying first puts 205 into Ali's dues, so that the return has dues to lower.
            Assert.Equal("Verify Successfully...", Verify(1, "Ali"));
            home.SaleReturn();

            var line = (List<Sale_Details>)Line("Return", Fields(1, "Ali", 7, "Boot", 1, "Red"));

            // The returned Boot line is priced at the article discount, 100 − 10 = 90.
            Assert.Equal("90 1 90", line[0].Amount + " " + line[0].Total_Qty + " " + line[0].Total_Amount);
            // The return's payable amount uses the special discount: 100 − 20 = 80.
            Assert.Equal(new[] { "Ali 1 90 80" }, TestDatabase.Rows("SELECT customer_name, item_qty, total_amount, payable_total_amount FROM sale_return_bill"));
            Assert.Equal(new[] { "7 9", "8 9" }, Stock());
            // Dues fall from 205 to 205 − 80 = 125. The decimal column reads back with two places.
            Assert.Equal(new[] { "125.00" }, TestDatabase.Rows("SELECT dues FROM reciepts WHERE c_name = 'Ali'"));
        }

        [Fact]
        public void The_bill_shows_the_lines_and_totals_of_the_invoice()
        {
            SellTwoLines();

            var bill = (ViewResult)home.Salebill("1");

            Assert.Equal(new[] { "1 7 Boot 2 100 10 180", "2 8 Shoe 1 50 5 45" }, ((List<Sale_Details>)bill.Model)
                .Select(l => string.Join(" ", l.Counter, l.Artical_No, l.Artical_Name, l.Qty, l.Pair_Rate, l.Pair_Disc, l.Amount)));
            // ViewData carries the customer name and the invoice totals beside the line model.
            Assert.Equal("Ali 225 3", bill.ViewData["cname"] + " " + bill.ViewData["total_amount"] + " " + bill.ViewData["total_qty"]);
        }

        private string Verify(int invoice, string name)
        {
            return Answer(home.verify(invoice, name).Data);
        }

        private static string Answer(object answer)
        {
            // The action answers with an anonymous object. Its type is internal to the application
            // assembly, so the test reads its "verify" property by reflection.
            return (string)answer.GetType().GetProperty("verify").GetValue(answer);
        }

        [Fact]
        public void Two_users_selling_at_once_keep_their_own_bills_and_totals()
        {
            // User() returns a context that is then made current, so keeping each one lets the
            // test switch between two users' sessions.
            var ali = User();
            OpenSale();
            Line("Sale", Fields(1, "Ali", 7, "Boot", 2, "Red"));
            var bilal = User();
            // Bilal is offered invoice 2 because Ali's invoice 1 already exists in sale_bill.
            Assert.Equal(2, OpenSale());
            // A customer action called under Bilal's context between lines must not disturb either
            // user's sale.
            new CustomerController().pending_bills("Ali");
            HttpContext.Current = ali;
            // Back under Ali's context, the line continues Ali's running totals (counter 2, 225)
            // and not Bilal's.
            var second = (List<Sale_Details>)Line("Sale", Fields(1, "Ali", 8, "Shoe", 1, "Black"));
            HttpContext.Current = bilal;
            var other = (List<Sale_Details>)Line("Sale", Fields(2, "Bilal", 7, "Boot", 1, "Red"));

            Assert.Equal("2 3 225", second[0].Counter + " " + second[0].Total_Qty + " " + second[0].Total_Amount);
            Assert.Equal("1 1 90", other[0].Counter + " " + other[0].Total_Qty + " " + other[0].Total_Amount);
            Assert.Equal(new[] { "Ali 3 225 205 False" }, Bill(1));
            // Bilal has no special discount, so the payable amount equals the total: 100 − 10 =
            // 90.
            Assert.Equal(new[] { "Bilal 1 90 90 False" }, Bill(2));
        }

        [Fact]
        public void Verify_adds_the_payable_amount_to_the_dues_once()
        {
            SellTwoLines();

            // Invoice 1 belongs to Ali, so verifying it for Bilal fails.
            Assert.Equal("Error: Invalid Operation...", Verify(1, "Bilal"));
            Assert.Equal("Verify Successfully...", Verify(1, "Ali"));
            // An already verified bill answers the error, so the dues are added only once.
            Assert.Equal("Error: Invalid Operation...", Verify(1, "Ali"));
            Assert.Equal(new[] { "Ali 3 225 205 True" }, Bill(1));
            Assert.Equal(new[] { "205.00" }, TestDatabase.Rows("SELECT dues FROM reciepts WHERE c_name = 'Ali'"));
        }

        [Fact]
        public void An_empty_field_saves_nothing_and_an_unknown_article_or_customer_answers_the_error()
        {
            OpenSale();
            // An empty color saves nothing and returns an empty list. No bill row is created
            // either.
            Assert.Empty((List<Sale_Details>)Line("Sale", Fields(1, "Ali", 7, "Boot", 2, "")));
            Assert.Empty(Bill(1));

            // An unknown customer comes back as the database's foreign-key error text and not as a
            // list.
            Assert.Contains("foreign key constraint fails", (string)Line("Sale", Fields(1, "Nobody", 7, "Boot", 2, "Red")));
            Assert.Empty(Bill(1));
            Assert.Contains("foreign key constraint fails", (string)Line("Sale", Fields(1, "Ali", 9, "Boot", 2, "Red")));
            // None of the failed lines changed stock.
            Assert.Equal(new[] { "7 10", "8 10" }, Stock());

            home.SaleReturn();
            Assert.Empty((List<Sale_Details>)Line("Return", Fields(1, "Ali", 7, "Boot", 2, "")));
            // No sale bill exists for invoice 5, and the return answers the foreign-key error.
            Assert.Contains("foreign key constraint fails", (string)Line("Return", Fields(5, "Ali", 7, "Boot", 1, "Red")));
        }
    }
}
