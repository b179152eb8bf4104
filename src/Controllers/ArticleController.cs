/*
 * Handles article and stock maintenance by reading posted form fields or a query-like string and
 * calling stored-procedure wrappers on a WelteTraDBEntities3 context. Each action opens its own
 * context for one request and disposes it before returning, so no database state is shared between
 * actions. The form actions (Add, Edit, Add_Stock, Edit_Stock) check that every field is filled,
 * convert numeric fields with Convert.ToInt32 and call one procedure. They then set ViewBag.Title
 * and ViewBag.ex so the same view can show a warning, an error or a success message. The three
 * JSON actions serve lookups: a combined article or stock search, and name and color lists keyed
 * by article number.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using LanriVex_ver_1._0.Models;
using System.Runtime.ExceptionServices;

namespace LanriVex_ver_1._0.Controllers
{
    /// <summary>
    /// Every form action reports its outcome only through ViewBag.Title and ViewBag.ex, paired with
    /// the action's default view.
    /// </summary>
    public class ArticleController : Controller
    {
        // GET: /Article/

        public ActionResult Index()
        {
            // Renders the default view with no data and no ViewBag message.
            return View();
        }
        // Post: /Article/Add

        [HttpPost]
        public ActionResult Add(FormCollection fc)
        {
            // The context is created before validation, so every return path, including the early
            // warning, passes through the using block's dispose.
            using (WelteTraDBEntities3 be3 = new WelteTraDBEntities3())
            {
                try
                {
                    // All six fields must be non-empty. If any field is empty, the action stops
                    // here with a warning and nothing is written.
                    if (fc["artical_id"] == "" || fc["artical_name"] == "" || fc["color"] == "" || fc["stock_in_danger"] == "" || fc["price"] == "" || fc["discount"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    // The artical object only gathers converted values and is never attached to
                    // the context; the insert is issued by the Insert_Artical call. For example, a
                    // posted price of "250" becomes pair_rate 250.
                    artical a1 = new artical();
                    a1.artical_no = Convert.ToInt32(fc["artical_id"]);
                    a1.artical_name = fc["artical_name"];
                    a1.color = fc["color"];
                    a1.stock_in_danger_limit = Convert.ToInt32(fc["stock_in_danger"]);
                    a1.pair_rate = Convert.ToInt32(fc["price"]);
                    a1.pair_disc = Convert.ToInt32(fc["discount"]);
                    // New articles added here are stored with a_status true.
                    a1.a_status = true;
                    be3.Insert_Artical(a1.artical_no, a1.artical_name, a1.color, a1.stock_in_danger_limit, a1.pair_rate, a1.pair_disc, a1.a_status);
                    be3.SaveChanges();
                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException)
                {
                    // Any command failure from the procedure lands here and is reported as a
                    // duplicate article, whatever its actual cause.
                    ViewBag.Title = "Error:";
                    ViewBag.ex = "This Artical is Already Exist...";
                    return View();
                }
            }
            // Reached only when validation passed and the procedure ran without throwing.
            ViewBag.Title = "Congratulation:";
            ViewBag.ex = "Done Successfully...";
            return View();
        }

        // Post: /Article/Edit
        [HttpPost]
        public ActionResult Edit(FormCollection fc)
        {
            using (WelteTraDBEntities3 be3 = new WelteTraDBEntities3())
            {
                try
                {
                    // Uses the same all-fields rule as Add: an empty field returns a warning
                    // before any database call.
                    if (fc["artical_id"] == "" || fc["artical_name"] == "" || fc["color"] == "" || fc["stock_in_danger"] == "" || fc["price"] == "" || fc["discount"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    artical a1 = new artical();
                    a1.artical_no = Convert.ToInt32(fc["artical_id"]);
                    a1.artical_name = fc["artical_name"];
                    a1.color = fc["color"];
                    a1.stock_in_danger_limit = Convert.ToInt32(fc["stock_in_danger"]);
                    a1.pair_rate = Convert.ToInt32(fc["price"]);
                    a1.pair_disc = Convert.ToInt32(fc["discount"]);
                    // Edit also passes true for a_status, whatever the stored value was.
                    a1.a_status = true;
                    // Update_Artical returns an int, and only exactly 1 counts as success. Zero or
                    // any other value tells the user the number, name or color was wrong, even
                    // though SaveChanges has already run by then.
                    int result = be3.Update_Artical(a1.artical_no, a1.artical_name, a1.color, a1.stock_in_danger_limit, a1.pair_rate, a1.pair_disc, a1.a_status);
                    be3.SaveChanges();
                    if (result != 1)
                    {
                        ViewBag.Title = "Error:";
                        ViewBag.ex = "You Entered Wrong Artical Number OR Artical Name OR Color ...";
                        return View();
                    }
                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
                {
                    ViewBag.Title = "Error:";
                    // Unlike Add, this shows the inner exception's text from the database layer
                    // instead of a fixed sentence.
                    ViewBag.ex = ex.InnerException.Message;
                    return View();
                }
            }
            ViewBag.Title = "Congratulation:";
            ViewBag.ex = "Update Successfully...";
            return View();
        }
        // Get Article/Add_Stock

        public ActionResult Add_Stock(FormCollection fc)
        {
            // Add_Stock has no HttpPost attribute, so it answers any verb. On a request with no
            // posted form the fields are null, and the check below returns the warning.
            using (WelteTraDBEntities3 be3 = new WelteTraDBEntities3())
            {
                try
                {
                    // String.IsNullOrEmpty treats a missing field the same as an empty one, so all
                    // four fields must be present and non-empty.
                    if (String.IsNullOrEmpty(fc["artical_id"]) || String.IsNullOrEmpty(fc["artical_name"]) || String.IsNullOrEmpty(fc["color"]) || String.IsNullOrEmpty(fc["qty"]))
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    stock s1 = new stock();
                    s1.artical_no = Convert.ToInt32(fc["artical_id"]);
                    s1.artical_name = fc["artical_name"];
                    s1.color = fc["color"];
                    s1.qty = Convert.ToInt32(fc["qty"]);
                    // Note the argument order: Add_Stock takes quantity before color, unlike the
                    // order the stock properties are filled.
                    be3.Add_Stock(s1.artical_no, s1.artical_name, s1.qty, s1.color);
                    be3.SaveChanges();
                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException)
                {
                    // Any procedure failure is reported as the article not existing.
                    ViewBag.Title = "Error:";
                    ViewBag.ex = "This Artical is not exist...";
                    return View();
                }
            }
            ViewBag.Title = "Congratulation:";
            ViewBag.ex = "Done Successfully...";
            return View();

        }
        // Get Article/Edit_Stock

        public ActionResult Edit_Stock(FormCollection fc)
        {
            using (WelteTraDBEntities3 be3 = new WelteTraDBEntities3())
            {
                try
                {
                    if (String.IsNullOrEmpty(fc["artical_id"]) || String.IsNullOrEmpty(fc["artical_name"]) || String.IsNullOrEmpty(fc["color"]) || String.IsNullOrEmpty(fc["qty"]))
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    stock s1 = new stock();
                    s1.artical_no = Convert.ToInt32(fc["artical_id"]);
                    s1.artical_name = fc["artical_name"];
                    s1.color = fc["color"];
                    s1.qty = Convert.ToInt32(fc["qty"]);
                    // Edit_Stock must return exactly 1 for success. Any other value reports a
                    // wrong number, name or color.
                    int result = be3.Edit_Stock(s1.artical_no, s1.artical_name, s1.qty, s1.color);
                    be3.SaveChanges();
                    if (result != 1)
                    {
                        ViewBag.Title = "Error:";
                        ViewBag.ex = "You Entered Wrong Artical Number OR Artical Name OR Color ...";
                        return View();
                    }
                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException)
                {
                    ViewBag.Title = "Error:";
                    // Shows the same message as Add_Stock for any command failure.
                    ViewBag.ex = "This Artical is not exist...";
                    return View();
                }
            }
            ViewBag.Title = "Congratulation:";
            ViewBag.ex = "Done Successfully...";
            return View();
        }

        // Post Article/artical_search
        [HttpPost]
        public JsonResult artical_search(string funcParam)
        {
            // funcParam arrives as key=value pairs joined by '&', so splitting on both separators
            // puts keys at even indexes and values at odd ones. For example, "a=12&b=Red&c=Stock"
            // gives [a,12,b,Red,c,Stock]: index 1 is the first value, 3 the second and 5 the
            // search option.
            string[] search_Parameters = funcParam.Split(new[] { '=', '&' });
            List<artical_search_combine> AcsList = new List<artical_search_combine>();
            // Created without using; the finally block disposes it on every path, including the
            // JSON error return in the catch.
            WelteTraDBEntities3 be3 = new WelteTraDBEntities3();
            try
            {
                // If the first value or the option is empty, a single placeholder row of zeros and
                // "0" strings is returned and no query runs.
                if (search_Parameters[1] == "" || search_Parameters[5] == "")
                {
                    AcsList.Add(new artical_search_combine
                    {
                        Artical_Name = "0",
                        Qty = 0,
                        Color = "0",
                        Artical_No = 0,
                        Pair_Disc = 0,
                        Pair_Rate = 0,
                        Search_Option="0",
                        Stock_In_Danger_Limit=0
                    });
                }
                else if (search_Parameters[5] == "Artical_Detail")
                {
                    // Artical_By_Id receives the first two values as strings and the constant 1.
                    // The series branch below passes 3 instead, with the same other arguments.
                    var s1 = be3.Artical_By_Id(search_Parameters[1], search_Parameters[3],1);
                    // Each returned row becomes one result tagged with Search_Option, so the
                    // caller can tell which lookup answered; Qty stays at its default.
                    if (s1 != null)
                    {
                        foreach (var Result in s1)
                        {
                            AcsList.Add(new artical_search_combine
                            {
                                Artical_No = Result.artical_no,
                                Artical_Name = Result.artical_name,
                                Color = Result.color,
                                Stock_In_Danger_Limit=Result.stock_in_danger_limit,
                                Search_Option = "Artical_Detail",
                                Pair_Rate = Result.pair_rate,
                                Pair_Disc = Result.pair_disc
                            });
                        }
                    }
                }
                else if (search_Parameters[5] == "Stock")
                {
                    // The stock lookup takes the first value as an int, so it is converted here.
                    // These rows carry Qty but leave rate, discount, limit and Search_Option
                    // unset.
                    var s1 = be3.Get_Stock_BY_ID(Convert.ToInt32( search_Parameters[1]), search_Parameters[3]);
                    if (s1 != null)
                    {
                        foreach (var Result in s1)
                        {
                            AcsList.Add(new artical_search_combine
                            {
                                Artical_No = Result.artical_no,
                                Artical_Name = Result.artical_name,
                                Color = Result.color,
                                Qty = Result.qty
                            });
                        }
                    }
                }
                else if (search_Parameters[5] == "Artical_Detail_Series_Wise")
                {
                    // Same as the Artical_Detail branch except for the third argument 3 and the
                    // Search_Option tag.
                    var s1 = be3.Artical_By_Id(search_Parameters[1], search_Parameters[3], 3);
                    if (s1 != null)
                    {
                        foreach (var Result in s1)
                        {
                            AcsList.Add(new artical_search_combine
                            {
                                Artical_No = Result.artical_no,
                                Artical_Name = Result.artical_name,
                                Color = Result.color,
                                Stock_In_Danger_Limit = Result.stock_in_danger_limit,
                                Search_Option = "Artical_Detail_Series_Wise",
                                Pair_Rate = Result.pair_rate,
                                Pair_Disc = Result.pair_disc
                            });
                        }
                    }

                }
            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
               // On a command failure the response data is the inner exception's message string
               // instead of a list, so the client gets either an array or a plain string. The text
               // is also stored in Helper.Msg.
               Helper.Msg = ex.InnerException.Message;
                return new JsonResult { Data = Helper.Msg, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
            finally
            {
               
                be3.Dispose();
            }
            // An option that matches none of the branches reaches here with an empty list, which
            // serializes as an empty JSON array.
            return new JsonResult { Data = AcsList, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }

        // Post Article/articalNamesListByArticalNo
        [HttpPost]
        public JsonResult articalNamesListByArticalNo(string artical)
        {
            string articalNo = artical;


            List<string> articalNames = new List<string>();

            using (WelteTraDBEntities3 be3 = new WelteTraDBEntities3())
            {
                try
                {
                    // An empty artical value skips the query and returns an empty array. Otherwise
                    // the number is converted to int and each returned name is copied into the
                    // list.
                    if (articalNo == "")
                    {

                    }
                    else
                    {
                        var s1 = be3.Get_Artical_Names_BY_ArticalNo(Convert.ToInt32(articalNo));
                        if (s1 != null)
                        {
                            foreach (string Result in s1)
                            {
                                articalNames.Add(Result);
                            }
                        }
                    }
                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
                {
                    // A failure returns the inner exception message as the JSON data, the same way
                    // artical_search does.
                    Helper.Msg = ex.InnerException.Message;
                    return new JsonResult { Data = Helper.Msg, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                }

                return new JsonResult { Data = articalNames, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
        }

        // Post Article/articalColorListByArticalNo
        [HttpPost]
        public JsonResult articalColorListByArticalNo(string artical,string articalname)
        {
            string articalNo = artical;
            string articalName = articalname;

            List<string> articalColors = new List<string>();

            using (WelteTraDBEntities3 be3 = new WelteTraDBEntities3())
            {
                try
                {
                    // Both the number and the name must be non-empty. If either is empty, the
                    // response is an empty array and no database call is made.
                    if (articalNo == ""|| articalName =="")
                    {

                    }
                    else
                    {
                        // Colors are requested by both the converted article number and the name,
                        // and each returned string is copied into the list.
                        var s1 = be3.Get_Artical_Colors_Names_BY_ArticalNo(Convert.ToInt32(articalNo), articalName);
                        if (s1 != null)
                        {
                            foreach (string Result in s1)
                            {
                                articalColors.Add(Result);
                            }
                        }
                    }
                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
                {
                    Helper.Msg = ex.InnerException.Message;
                    return new JsonResult { Data = Helper.Msg, JsonRequestBehavior = JsonRequestBehavior.AllowGet };

                }

                // The return sits inside the using block, so the context is disposed after the
                // result object is built.
                return new JsonResult { Data = articalColors, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
        }
    }
}
