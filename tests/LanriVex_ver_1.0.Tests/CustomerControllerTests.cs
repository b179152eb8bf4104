/*
 * Drives CustomerController against a cleared database with a fresh user session; every test
 * starts with one customer, Ali, added through the form. Bill inserts bills straight into
 * sale_bill. Results are read either as the message of the result view or as the rows of
 * customer_search, pending_bills and the other JSON actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanriVex_ver_1._0.Controllers;
using LanriVex_ver_1._0.Models;
using Xunit;
using static LanriVex_ver_1._0.Tests.Page;

namespace LanriVex_ver_1._0.Tests
{
    public class CustomerControllerTests
    {
        private readonly CustomerController customers = new CustomerController();

        public CustomerControllerTests()
        {
            TestDatabase.Clear();
            User();
            // Asserting success here keeps every test from running without Ali.
            Assert.Equal("Done Successfully...", Message(customers.Add(Form("name=Ali&mobile_no=03001234567&book_page_no=4&address=Lahore"))));
        }

        private List<customer_search_combine> Search(string name, string type)
        {
            return (List<customer_search_combine>)customers.customer_search("name=" + name + "&search_type=" + type).Data;
        }

        private string Balance(string name)
        {
            // Single fails the test unless the Recievables search gives exactly one balance row.
            var row = Search(name, "Recievables").Single();
            return row.Remaining_amount + " " + row.Remaining_Pending_Amount;
        }

        /// <summary>
        /// Inserts a bill with fixed figures that pending_bills reports as total 300 and payable
        /// 270. verified decides whether the bill counts as pending.
        /// </summary>
        private static void Bill(int invoice, string name, bool verified)
        {
            TestDatabase.Execute("INSERT INTO sale_bill VALUES (@p0, @p1, 300, 3, @p2, @p3, 270)", invoice, name, new DateTime(2026, 12, 1), verified);
        }

        [Fact]
        public void Add_and_edit_keep_the_customer_and_refuse_a_duplicate_or_unknown_name()
        {
            // The name is the key, so a second Ali is refused whatever its other fields are.
            Assert.Equal("Customer is Already Exist...", Message(customers.Add(Form("name=Ali&mobile_no=1&book_page_no=1&address=x"))));
            Assert.Equal("Update Successfully...", Message(customers.Edit(Form("name=Ali&mobile_no=03009999999&book_page_no=6&address=Multan"))));
            Assert.Equal("You Entered Wrong Customer Name...", Message(customers.Edit(Form("name=Nobody&mobile_no=1&book_page_no=1&address=x"))));

            var row = Search("Ali", "Personal_Detail").Single();
            Assert.Equal("Ali 3009999999 Multan 6", string.Join(" ", row.Name, row.Mobile, row.Address, row.Book_Page_No));
        }

        [Fact]
        public void An_empty_field_gives_the_warning_and_saves_nothing()
        {
            Assert.Equal("Please Fill All Fields...", Message(customers.Add(Form("name=Bilal&mobile_no=&book_page_no=1&address=x"))));
            Assert.Equal("Please Fill All Fields...", Message(customers.Add_Special(Form("cus_name=Ali&artical_no=7&artical_name=Boot&price=&discount=&disc_for_all="))));
            Assert.Equal("Please Fill All Fields...", Message(customers.Add_Pendings(Form("cus_name=Ali&invoice_no=1&artical_no=7&artical_name=Boot&color=Red&qty=&amount=5&date=dd/mm/yyyy"))));
            Assert.Equal("Please Fill All Fields...", Message(customers.Add_Reciepts(Form("cus_name=Ali&dues=0&Pending_Amount=0&dues_payment=1&claim=&pending_payment=0&remaining=0&date=2026-12-01"))));
            Assert.Equal("Please Fill All Fields...", Message(customers.Add_Reciepts(Form("cus_name=Ali&dues=0&Pending_Amount=0&dues_payment=1&claim=0&pending_payment=0&remaining=0&date="))));
            // Edit_Reciepts needs only dues and pending amount, and it has its own message when
            // one of them is empty.
            Assert.Equal("Please Fill Necessary Fields...", Message(customers.Edit_Reciepts(Form("cus_name=Ali&dues=&Pending_Amount=1"))));
            // No name starting with B is offered, so the refused Bilal was not saved.
            Assert.Empty((List<string>)customers.AutoGetCustomerName("B").Data);
            Assert.Empty(Search("Ali", "Special_Detail"));
            // Ali has no balance row yet, so this search gives an empty list, unlike a search with
            // no name.
            Assert.Empty(Search("Ali", "Recievables"));
        }

        [Fact]
        public void Special_discount_keeps_the_existing_discount_for_all_when_none_is_given()
        {
            // An empty price is accepted when discounts are given and is stored as 0.
            customers.Add_Special(Form("cus_name=Ali&artical_no=7&artical_name=Boot&price=&discount=15&disc_for_all=5"));
            // An empty disc_for_all leaves the customer's earlier value, 5, on this row too.
            customers.Add_Special(Form("cus_name=Ali&artical_no=8&artical_name=Shoe&price=90&discount=12&disc_for_all="));

            Assert.Equal(new[] { "7 Boot 0 15 5", "8 Shoe 90 12 5" }, Search("Ali", "Special_Detail")
                .Select(r => string.Join(" ", r.Artical_No, r.Artical_Name, r.Price, r.Discount, r.Disc_For_All)));
        }

        [Fact]
        public void Pendings_add_up_to_the_net_pending_which_can_be_set()
        {
            TestDatabase.Execute("INSERT INTO artical (artical_no, artical_name, color) VALUES (7, 'Boot', 'Red')");
            Bill(1, "Ali", false);
            customers.Add_Pendings(Form("cus_name=Ali&invoice_no=1&artical_no=7&artical_name=Boot&color=Red&qty=1&amount=50&date=dd/mm/yyyy"));
            customers.Add_Pendings(Form("cus_name=Ali&invoice_no=1&artical_no=7&artical_name=Boot&color=Red&qty=2&amount=20&date=2026-11-25"));
            // The placeholder date and the empty date are both saved as today, while the typed
            // date is kept. That is why the history below shows 20 on its own date and 50 and 5 on
            // today's.
            customers.Add_Pendings(Form("cus_name=Ali&invoice_no=1&artical_no=7&artical_name=Boot&color=Red&qty=1&amount=5&date="));

            // The net pending is the sum of the three amounts: 50 + 20 + 5 = 75.
            Assert.Equal(75, Search("Ali", "Net_Pendings").Single().Remaining_Pending_Amount);
            Assert.Equal(new[] { "2026-11-25 20", DateTime.Now.ToString("yyyy-MM-dd") + " 50", DateTime.Now.ToString("yyyy-MM-dd") + " 5" },
                Search("Ali", "Pendings_History").Select(r => r.Date.ToString("yyyy-MM-dd") + " " + r.Amount));

            // Edit_Pendings replaces the net pending instead of adding to it, so 75 becomes 60.
            Assert.Equal("Done Successfully...", Message(customers.Edit_Pendings(Form("cus_name=Ali&amount=60"))));
            Assert.Equal(60, Search("Ali", "Net_Pendings").Single().Remaining_Pending_Amount);
        }

        [Fact]
        public void A_payment_leaves_dues_and_pending_that_add_up_to_the_remaining_amount()
        {
            customers.Edit_Reciepts(Form("cus_name=Ali&dues=100&Pending_Amount=60"));
            // With dues 100, claim 5, pending 60, pending payment 10 and dues payment 20, the
            // amount left is (100 − 5 − 20) + (60 − 10) = 125.
            var remaining = ((Value_Model<int>)customers.Get_Remaining_Amount("100", "5", "60", "10", "20").Data).Value;

            Assert.Equal(125, remaining);
            Assert.Equal("Done Successfully...", Message(customers.Add_Reciepts(Form(
                "cus_name=Ali&dues=100&Pending_Amount=60&dues_payment=20&claim=5&pending_payment=10&remaining=125&date=2026-12-01"))));
            // After the payment, dues and pending stand at 75 and 50, which add up to the 125
            // above. Dues come back as a two-place decimal.
            Assert.Equal("75.00 50", Balance("Ali"));
            // An empty claim makes Get_Remaining_Amount give 0 instead of a sum.
            Assert.Equal(0, ((Value_Model<int>)customers.Get_Remaining_Amount("100", "", "60", "10", "20").Data).Value);
        }

        [Fact]
        public void Overall_dues_are_set_for_a_customer_with_or_without_a_balance()
        {
            Assert.Equal("Overall Dues Updated Successfully...", Message(customers.Edit_Reciepts(Form("cus_name=Ali&dues=100&Pending_Amount=7"))));
            // The second call replaces the first balance instead of adding to it, so 40 and 3
            // remain, not 140 and 10.
            Assert.Equal("Overall Dues Updated Successfully...", Message(customers.Edit_Reciepts(Form("cus_name=Ali&dues=40&Pending_Amount=3"))));
            Assert.Equal("40.00 3", Balance("Ali"));
        }

        [Fact]
        public void Pending_bills_list_the_unverified_bills_with_the_balance_or_one_placeholder_row()
        {
            customers.Add(Form("name=Bilal&mobile_no=1&book_page_no=1&address=x"));
            Bill(1, "Ali", false);
            Bill(2, "Ali", true);
            Bill(3, "Ali", false);
            customers.Edit_Reciepts(Form("cus_name=Ali&dues=100&Pending_Amount=7"));

            // Only bills 1 and 3 are unverified. Actual_Payable_Sum adds up their payable amounts,
            // 270 and then 540, and each row repeats Ali's dues of 100 and pending of 7.
            var bills = (List<customer_combine>)customers.pending_bills("Ali").Data;
            // Bilal has no bills, so pending_bills gives one row filled with zeros instead of an
            // empty list.
            var none = (List<customer_combine>)customers.pending_bills("Bilal").Data;

            Assert.Equal(new[] { "1 300 270 270 100.00 7", "3 300 270 540 100.00 7" }, bills.Select(b => string.Join(" ",
                b.Invoice_No, b.Total_Bill_Amount, b.Actual_Total_Amount_Payable, b.Actual_Payable_Sum, b.Prev_Dues, b.Pending_Dues)));
            Assert.Equal("0 0 0 0 0", string.Join(" ", none.Single().Cus_Name, none[0].Invoice_No, none[0].Actual_Payable_Sum, none[0].Prev_Dues, none[0].Pending_Dues));
        }

        [Fact]
        public void Search_without_a_name_or_type_gives_the_placeholder_row()
        {
            Assert.Equal("0", Search("", "Recievables").Single().Search_Type);
        }

        [Fact]
        public void Name_suggestions_and_the_article_rate_come_from_the_database()
        {
            customers.Add(Form("name=Bilal&mobile_no=1&book_page_no=1&address=x"));
            customers.Add(Form("name=Alam&mobile_no=1&book_page_no=1&address=x"));
            TestDatabase.Execute("INSERT INTO artical (artical_no, artical_name, color, pair_rate) VALUES (7, 'Boot', 'Red', 100)");

            // Bilal has "al" only inside the name and is not offered. The suggestions come back as
            // Alam then Ali.
            Assert.Equal(new[] { "Alam", "Ali" }, (List<string>)customers.AutoGetCustomerName("Al").Data);
            Assert.Equal(new int?[] { 100 }, ((List<artical>)customers.Get_Artical_Price("7", "Boot").Data).Select(a => a.pair_rate));
        }
    }
}
