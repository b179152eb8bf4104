/*
 * Drives ArticleController the way the Article page would. Each test starts from an empty database
 * and a fresh user session, posts forms built by Page.Form, and then checks either the message in
 * the result view or the rows that artical_search returns. Row flattens each row into one
 * space-separated string, so a null column shows up as an empty gap between two spaces.
 */
using System.Collections.Generic;
using System.Linq;
using LanriVex_ver_1._0.Controllers;
using LanriVex_ver_1._0.Models;
using Xunit;
using static LanriVex_ver_1._0.Tests.Page;

namespace LanriVex_ver_1._0.Tests
{
    public class ArticleControllerTests
    {
        private readonly ArticleController articles = new ArticleController();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own controller, and
        /// the database is cleared before each one.
        /// </summary>
        public ArticleControllerTests()
        {
            TestDatabase.Clear();
            User();
        }

        /// <summary>
        /// Adds article 7 Boot in the given colour with danger limit 2 and discount 10. It fails at
        /// once unless the controller reports success, so later steps never run against a missing
        /// article.
        /// </summary>
        private void AddBoot(string color, int price)
        {
            Assert.Equal("Done Successfully...", Message(articles.Add(Form(
                "artical_id=7&artical_name=Boot&color=" + color + "&stock_in_danger=2&price=" + price + "&discount=10"))));
        }

        private List<artical_search_combine> Search(string funcParam)
        {
            return (List<artical_search_combine>)articles.artical_search(funcParam).Data;
        }

        private static string Row(artical_search_combine r)
        {
            // string.Join prints null as nothing. A detail row has no Qty, so it reads "7 Boot Red
            // 2 100 10". A stock row with only Qty 8 ends in three spaces.
            return string.Join(" ", r.Artical_No, r.Artical_Name, r.Color, r.Qty, r.Stock_In_Danger_Limit, r.Pair_Rate, r.Pair_Disc);
        }

        [Fact]
        public void Add_saves_the_article_and_refuses_the_same_one_again()
        {
            AddBoot("Red", 100);

            // This Add has the same number, name and colour as the first, so it is refused even
            // though its other values differ. The stored row keeps limit 2, rate 100 and discount
            // 10.
            Assert.Equal("This Artical is Already Exist...", Message(articles.Add(Form(
                "artical_id=7&artical_name=Boot&color=Red&stock_in_danger=5&price=1&discount=1"))));
            Assert.Equal(new[] { "7 Boot Red  2 100 10" },
                Search("artical_id=7&artical_name=Boot&search_option=Artical_Detail").Select(Row));
        }

        [Fact]
        public void Edit_updates_the_article_and_names_a_wrong_one()
        {
            AddBoot("Red", 100);

            Assert.Equal("Update Successfully...", Message(articles.Edit(Form(
                "artical_id=7&artical_name=Boot&color=Red&stock_in_danger=4&price=150&discount=20"))));
            // Blue was never added, so no row has this key and nothing is updated; the Red row
            // keeps the 4, 150 and 20 just set.
            Assert.Equal("You Entered Wrong Artical Number OR Artical Name OR Color ...", Message(articles.Edit(Form(
                "artical_id=7&artical_name=Boot&color=Blue&stock_in_danger=4&price=150&discount=20"))));
            Assert.Equal(new[] { "7 Boot Red  4 150 20" },
                Search("artical_id=7&artical_name=Boot&search_option=Artical_Detail").Select(Row));
        }

        [Fact]
        public void Add_stock_creates_then_adds_to_the_row_and_refuses_an_unknown_article()
        {
            AddBoot("Red", 100);

            // The first Add_Stock creates the stock row with 5 and the second adds 3 to it, giving
            // the 8 checked below; a colour with no article is refused.
            Assert.Equal("Done Successfully...", Message(articles.Add_Stock(Form("artical_id=7&artical_name=Boot&color=Red&qty=5"))));
            Assert.Equal("Done Successfully...", Message(articles.Add_Stock(Form("artical_id=7&artical_name=Boot&color=Red&qty=3"))));
            Assert.Equal("This Artical is not exist...", Message(articles.Add_Stock(Form("artical_id=7&artical_name=Boot&color=Blue&qty=3"))));
            Assert.Equal(new[] { "7 Boot Red 8   " }, Search("artical_id=7&artical_name=Boot&search_option=Stock").Select(Row));
        }

        [Fact]
        public void Edit_stock_sets_the_quantity_and_names_an_article_without_stock()
        {
            AddBoot("Red", 100);
            AddBoot("Black", 100);
            articles.Add_Stock(Form("artical_id=7&artical_name=Boot&color=Red&qty=5"));

            // Edit_Stock replaces the quantity, so 5 becomes 2, not 7.
            Assert.Equal("Done Successfully...", Message(articles.Edit_Stock(Form("artical_id=7&artical_name=Boot&color=Red&qty=2"))));
            // Black exists as an article but has no stock row, and Edit_Stock gives the wrong-key
            // message instead of creating one.
            Assert.Equal("You Entered Wrong Artical Number OR Artical Name OR Color ...",
                Message(articles.Edit_Stock(Form("artical_id=7&artical_name=Boot&color=Black&qty=2"))));
            Assert.Equal(new[] { "7 Boot Red 2   " }, Search("artical_id=7&artical_name=Boot&search_option=Stock").Select(Row));
        }

        [Fact]
        public void An_empty_field_gives_the_warning_and_saves_nothing()
        {
            Assert.Equal("Please Fill All Fields...", Message(articles.Add(Form(
                "artical_id=7&artical_name=Boot&color=Red&stock_in_danger=2&price=&discount=10"))));
            Assert.Equal("Please Fill All Fields...", Message(articles.Edit(Form(
                "artical_id=7&artical_name=&color=Red&stock_in_danger=2&price=1&discount=10"))));
            Assert.Equal("Please Fill All Fields...", Message(articles.Add_Stock(Form("artical_id=7&artical_name=Boot&color=&qty=5"))));
            Assert.Equal("Please Fill All Fields...", Message(articles.Edit_Stock(Form("artical_id=7&artical_name=Boot&color=Red&qty="))));
            // No names are listed for number 7, which shows that the refused Add stored nothing.
            Assert.Empty(articles.articalNamesListByArticalNo("7").Data as List<string>);
        }

        [Fact]
        public void Search_gives_the_colours_of_a_number_and_name_or_the_series_of_its_first_three_digits()
        {
            AddBoot("Red", 100);
            AddBoot("Black", 90);
            // These numbers share different amounts of their leading digits with 7125: 7123 and
            // 7124 begin with 712, but 713 does not.
            foreach (var other in new[] { "artical_id=7123&artical_name=Shoe", "artical_id=7124&artical_name=Sandal", "artical_id=713&artical_name=Slipper" })
            {
                articles.Add(Form(other + "&color=Red&stock_in_danger=1&price=50&discount=5"));
            }

            Assert.Equal(new[] { "7 Boot Black  2 90 10", "7 Boot Red  2 100 10" },
                Search("artical_id=7&artical_name=Boot&search_option=Artical_Detail").Select(Row));
            // 7125 itself was never added. The series search matches on its first three digits,
            // 712, so it finds 7123 and 7124 and leaves out 713 and 7.
            Assert.Equal(new[] { "7123 Shoe Red  1 50 5", "7124 Sandal Red  1 50 5" },
                Search("artical_id=7125&artical_name=&search_option=Artical_Detail_Series_Wise").Select(Row));
            // With no number, the search gives one placeholder row of zeros rather than an empty
            // list.
            Assert.Equal(new[] { "0 0 0 0 0 0 0" }, Search("artical_id=&artical_name=Boot&search_option=Stock").Select(Row));
        }

        [Fact]
        public void Name_and_colour_lists_offer_the_names_of_a_number_and_the_colours_of_a_name()
        {
            AddBoot("Red", 100);
            AddBoot("Black", 100);
            articles.Add(Form("artical_id=7&artical_name=Shoe&color=White&stock_in_danger=1&price=50&discount=5"));

            // Boot has two colours but is listed only once.
            Assert.Equal(new[] { "Boot", "Shoe" }, articles.articalNamesListByArticalNo("7").Data as List<string>);
            Assert.Equal(new[] { "Black", "Red" }, articles.articalColorListByArticalNo("7", "Boot").Data as List<string>);
        }
    }
}
