/*
 * Takes posted form fields for customers, special article rates, pending amounts and receipts,
 * converts them to numbers and dates, and passes them to stored-procedure calls on a
 * WelteTraDBEntities3 context created and disposed per request. Each form action sets
 * ViewBag.Title and ViewBag.ex to a warning, error or success message and returns its view. The
 * JSON actions serve lookups: pending bills with running totals, searches by name, article prices,
 * a remaining-amount calculation and name autocomplete. Static Helper fields are shared state:
 * Index zeroes the totals, and the JSON catch blocks write the database error text to Helper.Msg
 * before returning it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using LanriVex_ver_1._0.Models;
using System.Data.Entity;

namespace LanriVex_ver_1._0.Controllers
{
    /// <summary>
    /// Holds no instance state; everything between requests goes through the database or the static
    /// Helper fields.
    /// </summary>
    public class CustomerController : Controller
    {
        //
        // GET: /Customer/
       
        public ActionResult Index()
        {
            // Zeroes the shared static totals each time the page is opened, so sums kept in Helper
            // start from 0 for the next run of work.
            Helper.Total_Amount = 0;
            Helper.Actual_Payable_Total_Amount = 0;
            Helper.Total_qty = 0;
            return View();
        }
        [HttpPost]
        public ActionResult Add(FormCollection fc)
        {
            // The context is disposed when the using block ends, including on every early return
            // inside it.
            using (WelteTraDBEntities3 obj = new WelteTraDBEntities3())
            {
                try
                {
                    // Only an empty string counts as blank. A field missing from the post gives
                    // null, which passes this check, and Convert.ToDecimal or Convert.ToInt32 then
                    // turns null into 0.
                    if (fc["name"] == "" || fc["mobile_no"] == "" || fc["book_page_no"] == "" || fc["address"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                 else
                {
                    // The customer object only holds the converted values; it is never added to a
                    // DbSet, so the row is written by the Insert_Customer procedure call, not by
                    // SaveChanges.
                    customer cs=new customer();
                    cs.c_name = fc["name"];
                    // A value that is not a number throws FormatException here, which the catch
                    // below does not handle because it only catches
                    // EntityCommandExecutionException.
                    cs.mobile_no = Convert.ToDecimal(fc["mobile_no"]);
                    cs.book_page_no=Convert.ToInt32(fc["book_page_no"]);
                    cs.c_address = fc["address"];
                    // New customers are always stored with status true.
                    cs.c_status = true;
                    obj.Insert_Customer(cs.c_name, cs.mobile_no, cs.book_page_no, cs.c_address, cs.c_status);
                    obj.SaveChanges();
                   
                }

                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException)
                {
                    // Any command failure from the procedure lands here and is reported as a
                    // duplicate customer, whatever the real database cause was.
                    ViewBag.Title = "Error:";
                    ViewBag.ex = "Customer is Already Exist...";
                    return View();
                }
               
                // Reached only when the insert call returned without throwing; the blank-field
                // path has already returned.
                ViewBag.Title = "Congratulation:";
                ViewBag.ex = "Done Successfully...";
                return View();
               


            }

        }
        [HttpPost]
        public ActionResult Edit(FormCollection fc)
        {
            using (WelteTraDBEntities3 obj = new WelteTraDBEntities3())
            {
                try
                {
                    // Same blank rule as Add: empty strings are rejected, missing keys slip
                    // through and become 0 after conversion.
                    if (fc["name"] == "" || fc["mobile_no"] == "" || fc["book_page_no"] == "" || fc["address"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    else
                    {
                        // Name is the only identifying input passed to Update_Customer, so the
                        // customer to change is chosen by name and the other fields are its new
                        // values.
                        customer cs = new customer();
                        cs.c_name = fc["name"];
                        cs.mobile_no = Convert.ToDecimal(fc["mobile_no"]);
                        cs.book_page_no = Convert.ToInt32(fc["book_page_no"]);
                        cs.c_address = fc["address"];
                        cs.c_status = true;
                        // The procedure's int result is the affected-row count; it is compared
                        // with 1 below to decide whether the name matched.
                        int result = obj.Update_Customer(cs.c_name, cs.mobile_no, cs.book_page_no, cs.c_address, cs.c_status);
                        obj.SaveChanges();
                        // Any count other than exactly one is shown as a wrong name: 0 rows means
                        // no customer had that name, and 2 or more is reported the same way.
                        if (result != 1)
                        {
                            ViewBag.Title = "Error:";
                            ViewBag.ex = "You Entered Wrong Customer Name...";
                            return View();
                        }
                    }

                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException e)
                {
                    ViewBag.Title = "Error:";
                    // Shows the inner database message, unlike Add, which uses a fixed text.
                    ViewBag.ex = e.InnerException.Message;
                    return View();
                }

                ViewBag.Title = "Congratulation:";
                ViewBag.ex = "Update Successfully...";
                return View();



            }

        }

        [HttpPost]
        public ActionResult Add_Special(FormCollection fc)
        {
            using (WelteTraDBEntities3 obj = new WelteTraDBEntities3())
            {
                try
                {
                    // Price and the all-article discount are left out of this check because each
                    // has its own fallback below.
                    if (fc["cus_name"] == "" || fc["artical_no"] == "" || fc["artical_name"] == "" || fc["discount"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    else
                    {
                        special_customer sp = new special_customer();
                        sp.c_name = fc["cus_name"];
                        sp.artical_no = Convert.ToInt32(fc["artical_no"]);
                        sp.artical_name = fc["artical_name"];

                        // Discount is parsed as a whole number; a value like "7.5" throws
                        // FormatException, which is not caught here.
                        sp.pair_disc = Convert.ToInt32(fc["discount"]);
                        sp.s_status = true;
                        // An empty price is stored as 0 rather than rejected.
                        if (fc["price"] == "")
                        {
                            sp.pair_rate = 0;
                        }
                        else
                        {
                            sp.pair_rate = Convert.ToInt32(fc["price"]);
                        }
                       

                        // When no all-article discount is posted, the value is copied from this
                        // customer's existing special rows. The loop leaves the last row's value:
                        // rows with 5 and then 10 give 10. With no rows, the field keeps the value
                        // a new special_customer starts with.
                        if (fc["disc_for_all"] == "")
                        {
                            var name=obj.Special_Customer_BY_Name(sp.c_name);
                            foreach(var cc in name)
                            {
                                sp.disc_for_all_articals = cc.disc_for_all_articals;
                            }
                        }
                        else
                        {
                            sp.disc_for_all_articals = Convert.ToInt32(fc["disc_for_all"]);
                        }


                        // One procedure call writes the article rate, the per-pair discount and
                        // the all-article discount together, so every row for a customer can carry
                        // its own copy of the all-article value.
                        obj.Add_Special_Customer(sp.c_name, sp.artical_no, sp.artical_name, sp.pair_rate, sp.pair_disc,sp.disc_for_all_articals,sp.s_status);
                        obj.SaveChanges();

                    }

                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException e)
                {
                    ViewBag.Title = "Error:";
                    ViewBag.ex = e.InnerException.Message;
                    return View();
                }

                ViewBag.Title = "Congratulation:";
                ViewBag.ex = "Done Successfully...";
                return View();



            }

        }

        [HttpPost]
        public ActionResult Add_Pendings(FormCollection fc)
        {
            using (WelteTraDBEntities3 obj = new WelteTraDBEntities3())
            {
                try
                {
                    // Every field except the date is required; the date has a fallback below.
                    if (fc["cus_name"] == "" || fc["artical_no"] == "" || fc["artical_name"] == "" || fc["invoice_no"] == "" || fc["color"] == "" || fc["qty"] == "" || fc["amount"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    else
                    {
                        pending_amounts pend = new pending_amounts();
                        pend.c_name = fc["cus_name"];
                        pend.artical_no = Convert.ToInt32(fc["artical_no"]);
                        pend.artical_name = fc["artical_name"];
                        pend.invoice_no = Convert.ToInt32(fc["invoice_no"]);
                        pend.color = fc["color"];
                        pend.qty = Convert.ToInt32(fc["qty"]);
                        // Amount is parsed as a whole number, so decimals in the form throw
                        // FormatException.
                        pend.amount =Convert.ToInt32( fc["amount"]);
                        // "dd/mm/yyyy" is treated as unfilled along with an empty string, and both
                        // fall back to the current server time. Other text is parsed with the
                        // server's current culture, so "03/04/2024" is read in that culture's day
                        // and month order.
                        if (fc["date"] != "dd/mm/yyyy" && fc["date"] != "")
                        {
                            pend.p_date = Convert.ToDateTime(fc["date"]);
                        }
                        else
                        {
                            pend.p_date = System.DateTime.Now;
                        }

                        


                        // The argument order differs from the property order on pend (invoice
                        // before article), so it must follow the procedure's parameter list.
                        obj.Insert_Pendings(pend.c_name, pend.invoice_no, pend.artical_no, pend.artical_name,pend.color,pend.qty,pend.p_date,pend.amount);
                        obj.SaveChanges();

                    }

                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException e)
                {
                    ViewBag.Title = "Error:";
                    ViewBag.ex = e.InnerException.Message;
                    return View();
                }

                ViewBag.Title = "Congratulation:";
                ViewBag.ex = "Done Successfully...";
                return View();



            }

        }
        [HttpPost]
        public ActionResult Edit_Pendings(FormCollection fc)
        {
            using (WelteTraDBEntities3 obj = new WelteTraDBEntities3())
            {
                try
                {
                    // Only the name and the new amount are needed; the pending total is set by
                    // customer name.
                    if (fc["cus_name"] == "" || fc["amount"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    else
                    {
                        // The reciept object only carries the two converted values into
                        // Update_Pending_Amount.
                        reciept pend = new reciept();
                        pend.c_name = fc["cus_name"];
                       
                        pend.pending_amount = Convert.ToInt32(fc["amount"]);
                       
                        // The posted amount is passed as the pending amount itself, with no adding
                        // to or subtracting from the stored figure in this method.
                        obj.Update_Pending_Amount(pend.pending_amount, pend.c_name);
                        obj.SaveChanges();

                    }

                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException e)
                {
                    ViewBag.Title = "Error:";
                    ViewBag.ex = e.InnerException.Message;
                    return View();
                }

                ViewBag.Title = "Congratulation:";
                ViewBag.ex = "Done Successfully...";
                return View();



            }

        }

        [HttpPost]
        public ActionResult Add_Reciepts(FormCollection fc)
        {
            using (WelteTraDBEntities3 obj = new WelteTraDBEntities3())
            {
                try
                {
                    // All eight fields, including the date, must be non-empty; a missing key still
                    // gets through as null.
                    if (fc["cus_name"] == "" || fc["dues"] == "" || fc["Pending_Amount"] == "" || fc["dues_payment"] == "" || fc["claim"] == "" || fc["pending_payment"]=="" || fc["remaining"] == "" || fc["date"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill All Fields...";
                        return View();
                    }
                    else
                    {
                        reciepts_detail rd = new reciepts_detail();
                        rd.c_name = fc["cus_name"];
                        rd.dues_prev= Convert.ToInt32(fc["dues"]);
                        rd.pending_amount = Convert.ToInt32(fc["Pending_Amount"]);
                        rd.payment = Convert.ToInt32(fc["dues_payment"]);
                        rd.claim = Convert.ToInt32(fc["claim"]);
                        // Remaining is stored as posted and is not recomputed here. With the
                        // formula in Get_Remaining_Amount it would be dues + pending amount −
                        // claim − pending payment − dues payment.
                        rd.remaining = Convert.ToInt32(fc["remaining"]);
                        rd.r_date = Convert.ToDateTime(fc["date"]);
                        rd.pending_payment = Convert.ToInt32(fc["pending_payment"]);
                        // Total received against dues is payment plus claim, e.g. payment 300 and
                        // claim 50 give 350; the pending payment is not part of it.
                        var total=rd.payment+rd.claim;
                        
                        // The procedure gets both the parts and the derived total, so it can store
                        // the receipt detail and update balances in one call.
                        obj.Recieve_Payment(rd.c_name, rd.claim, rd.dues_prev, rd.payment, rd.pending_amount, rd.r_date, rd.remaining, rd.pending_payment, total);
                        obj.SaveChanges();

                    }

                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException e)
                {
                    ViewBag.Title = "Error:";
                    ViewBag.ex = e.InnerException.Message;
                    return View();
                }

                ViewBag.Title = "Congratulation:";
                ViewBag.ex = "Done Successfully...";
                return View();



            }

        }


        
        /// <summary>
        /// Has no HttpPost attribute and allows GET, so it answers both kinds of request. funcParam
        /// is the customer name, used as the key of the receipts table and as the argument of
        /// get_pending_bills.
        /// </summary>
        public JsonResult pending_bills(string funcParam)
        {


            

            // Nullable running sums; each row gets the sum up to and including itself.
            int? total_Amount = 0;
            int? actual_Payable_Total_Amount = 0;
            
            using (WelteTraDBEntities3 CustomerDb = new WelteTraDBEntities3())
            {
                try
                {
                  var customers = CustomerDb.get_pending_bills(funcParam);
                  // Find looks up by primary key, so the receipts row is keyed by customer name.
                  // With no row, both dues figures are sent as 0.
                  var detail = CustomerDb.reciepts.Find(funcParam);
                  customer_combine Objcs = new customer_combine();
                  if (detail == null)
                  {
                      Objcs.Prev_Dues = 0;
                      Objcs.Pending_Dues = 0;
                  }
                  else
                  {
                      Objcs.Prev_Dues = detail.dues;
                      Objcs.Pending_Dues = detail.pending_amount;
                  }
                 
                  


                    List<customer_combine> lst = new List<customer_combine>();

                    // Flag set inside the loop to tell whether the procedure returned any bills.
                    int i = 0;
                    foreach (var Objgp in customers)
                    {

                        i = 1;

                        // Running sums across bills: totals 100 then 250 give Total_Amount 100 on
                        // the first row and 350 on the second, and the last row holds the grand
                        // total.
                        total_Amount += Objgp.total_amount;
                        actual_Payable_Total_Amount += Objgp.payable_total_amount;

                        lst.Add(
                            new customer_combine()
                            {
                                S_date = Objgp.s_date,
                                Cus_Name = Objgp.customer_name,
                                Invoice_No=Objgp.invoice_no,
                                Item_Qty = Objgp.item_qty,
                                Total_Bill_Amount = Objgp.total_amount,
                                
                                Pending_Dues = Objcs.Pending_Dues,
                                Prev_Dues=Objcs.Prev_Dues,
                                Total_Amount=total_Amount,
                                Actual_Total_Amount_Payable=Objgp.payable_total_amount,
                                Actual_Payable_Sum = actual_Payable_Total_Amount

                            });

                    }
                    // With no bills, one placeholder row is added with name "0" and zero amounts,
                    // so any list that comes back still carries the customer's dues.
                    if (i == 0)
                    {

                        lst.Add(
                            new customer_combine()
                            {
                                S_date = System.DateTime.Now,
                                Cus_Name = "0",
                                Invoice_No=0,
                                Item_Qty = 0,
                                Total_Bill_Amount = 0,
                               
                                Pending_Dues =Objcs.Pending_Dues,
                                Prev_Dues=Objcs.Prev_Dues,
                                Total_Amount=0,
                                Actual_Total_Amount_Payable=0,
                                Actual_Payable_Sum = 0


                            });
                    }


                    JsonResult json = new JsonResult();
                    json.Data = lst;
                    json.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
                    return json;
                }

                catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
                {
                    // The error text also goes into the shared static Helper.Msg. The client then
                    // receives a plain string instead of a list and has to tell the two shapes
                    // apart.
                    Helper.Msg = ex.InnerException.Message;
                    JsonResult exp = new JsonResult();
                    exp.Data = Helper.Msg;
                    exp.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
                    return exp;
                }
            }
        }

        [HttpPost]
        public ActionResult Edit_Reciepts(FormCollection fc)
        {
            // Starts at 0, so the success message is shown only if the procedure reports affected
            // rows.
            int result=0;
            using (WelteTraDBEntities3 obj = new WelteTraDBEntities3())
            {
                try
                {
                    // Only name, pending amount and dues are needed for this update.
                    if (fc["cus_name"] == "" || fc["Pending_Amount"] == "" || fc["dues"] == "")
                    {
                        ViewBag.Title = "Warning!";
                        ViewBag.ex = "Please Fill Necessary Fields...";
                        return View();
                    }
                    else
                    {
                        reciept rd = new reciept();
                        rd.c_name = fc["cus_name"];
                        rd.pending_amount = Convert.ToInt32(fc["Pending_Amount"]);
                        // Dues is converted to decimal while the pending amount is converted to
                        // int, matching the types on reciept.
                        rd.dues = Convert.ToDecimal(fc["dues"]);
                       
                        result=obj.Update_Recievable_Amount(rd.c_name, rd.dues, rd.pending_amount);
                        obj.SaveChanges();

                    }
                  
                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException e)
                {
                    ViewBag.Title = "Error:";
                    ViewBag.ex = e.InnerException.Message;
                    return View();
                }
                // When the update affects no rows, no message is set and the view is returned with
                // an empty ViewBag.
                if (result > 0)
                {
                    ViewBag.Title = "Congratulation:";
                    ViewBag.ex = "Overall Dues Updated Successfully...";
                }
                
            }
            return View();
        }

        [HttpPost]
        public JsonResult customer_search(string funcParam)
        {
            // Expects funcParam shaped like a query string, "key=value&key=value". Splitting on
            // both '&' and '=' gives [key1, value1, key2, value2], so values[1] is the name and
            // values[3] is the search type. A string with fewer than four parts makes the index
            // below throw IndexOutOfRangeException, which the catch does not handle.
            string[] values = funcParam.Split(new char[] { '&', '=' });

            List<customer_search_combine> searchRows = new List<customer_search_combine>();


            // Created without using and released in the finally block instead, so it is disposed
            // on success, on the handled exception and on any other exception.
            WelteTraDBEntities3 CustomerDb = new WelteTraDBEntities3();

            try
            {


                // An empty name or type gives one placeholder row filled with "0" and 0, with
                // Search_Type "0", so the client can tell the request had no input.
                if (values[1] == "" || values[3] == "")
                {
                    searchRows.Add(new customer_search_combine()
                    {
                        Name = "0",

                        Mobile = 0,
                        Address = "0",
                        Book_Page_No = 0,

                        Artical_No = 0,
                        Artical_Name = "0",
                        Price = 0,
                        Discount = 0,
                        Disc_For_All = 0,

                        Invoice_No = 0,

                        Color = "0",
                        Qty = 0,
                        Amount = 0,

                        Date = DateTime.Now,
                        Remaining_amount= 0,
                        Remaining_Pending_Amount = 0,
                        Search_Type = "0"


                    });
                }
                else
                {
                    // The type string picks one of five lookups. Any other value falls through and
                    // returns an empty list, as does a name that finds nothing.
                    if (values[3] == "Personal_Detail")
                    {
                        // Find uses the primary key, so customers are looked up by exact name; no
                        // row adds nothing.
                        customer cs = CustomerDb.customers.Find(values[1]);
                        if (cs != null)
                        {

                            searchRows.Add(new customer_search_combine()
                            {
                                Name = cs.c_name,

                                Mobile = cs.mobile_no,
                                Address = cs.c_address,
                                Book_Page_No = cs.book_page_no,

                                Search_Type = "Personal_Detail"




                            });


                        }
                    }
                    else if (values[3] == "Special_Detail")
                    {

                        // A procedure can return several rows, so one search row is added per
                        // special article for the customer.
                        var customers = CustomerDb.Special_Customer_BY_Name(values[1]);
                        if (customers != null)
                        {
                            foreach (var cs in customers)
                            {
                                searchRows.Add(new customer_search_combine()
                                {
                                    Name = cs.c_name,

                                    Artical_No = cs.artical_no,
                                    Artical_Name = cs.artical_name,
                                    Price = cs.pair_rate,
                                    Discount = cs.pair_disc,
                                    Disc_For_All = cs.disc_for_all_articals,

                                    Search_Type = "Special_Detail"


                                });
                            }
                        }

                    }
                    else if (values[3] == "Net_Pendings")
                    {
                        // Net_Pendings and Recievables both read the same receipts row; this one
                        // sends only the pending amount, while Recievables also sends dues as
                        // Remaining_amount.
                        var cs = CustomerDb.reciepts.Find(values[1]);
                        if (cs != null)
                        {

                            searchRows.Add(new customer_search_combine()
                            {
                                Name = cs.c_name,

                                Remaining_Pending_Amount = cs.pending_amount,
                                Search_Type = "Net_Pendings"


                            });
                        }


                    }
                    else if (values[3] == "Pendings_History")
                    {
                        // The name string is passed as the procedure's only argument, and every
                        // returned pending entry becomes a search row.
                        var customers = CustomerDb.Pending_Details_By_Date(values[1]);
                        if (customers != null)
                        {
                            foreach (var cs in customers)
                            {
                                searchRows.Add(new customer_search_combine()
                                {
                                    Name = cs.c_name,

                                    Artical_No = cs.artical_no,
                                    Artical_Name = cs.artical_name,

                                    Invoice_No = cs.invoice_no,
                                    Color = cs.color,
                                    Qty = cs.qty,
                                    Amount = cs.amount,

                                    Date = cs.p_date.Value,
                                    Search_Type = "Pendings_History"


                                });
                            }
                        }
                    }
                    else if (values[3] == "Recievables")
                    {
                        var cs = CustomerDb.reciepts.Find(values[1]);
                        if (cs != null)
                        {

                            searchRows.Add(new customer_search_combine()
                            {
                                Name = cs.c_name,
                                Remaining_amount=cs.dues,

                                Remaining_Pending_Amount = cs.pending_amount,
                                Search_Type = "Recievables"


                            });
                        }
                    
                    }
                }
                // Fields not set for the chosen type keep their defaults in the JSON, so the
                // client uses Search_Type to know which fields are filled.
                JsonResult json = new JsonResult();
                json.Data = searchRows;
                json.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
                return json;
            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException e)
            {
                Helper.Msg = e.InnerException.Message;
                JsonResult exp = new JsonResult();
                exp.Data = Helper.Msg;
                exp.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
                return exp;
            }
            finally
            {
                CustomerDb.Dispose();
            }
        }





        [HttpPost]
        public JsonResult Get_Artical_Price(string artical_number,string artical_name)
        {

           
            // Stays empty when either input is blank, so the client gets an empty array.
            List<artical> articalPrices = new List<artical>();
            try
            {

                using (WelteTraDBEntities3 CustomerDb = new WelteTraDBEntities3())
                {

                    if (artical_number == "" || artical_name == "")
                    {
                      
                    }
                    else
                    {

                        // The article number must be numeric text; anything else throws
                        // FormatException, which is not caught here.
                        var art = CustomerDb.Get_Artical_Price(Convert.ToInt32(artical_number), artical_name);
                        if (art == null)
                        {
                            articalPrices[0].pair_rate = 0;
                        }
                        else
                        {
                            // One entry per matching row, each carrying only pair_rate; the other
                            // artical fields stay at their defaults.
                            foreach (var cs in art)
                            {
                                articalPrices.Add(new artical()
                                {
                                    pair_rate = cs.pair_rate

                                });
                            }
                        }

                    }
                }
            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException e)
            {
                Helper.Msg = e.InnerException.Message;
                JsonResult exp = new JsonResult();
                exp.Data = Helper.Msg;
                exp.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
                return exp;
            }
            // Reached both after a lookup and when the input was blank; only the database command
            // exception returns early with a message string.
            JsonResult json = new JsonResult();
            json.Data = articalPrices;
            json.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
            return json;

        }


        
        /// <summary>
        /// Computes remaining = (dues + pendings) − (claim + pending_payment + dues_payment). For
        /// example, dues 500, pendings 200, claim 50, pending_payment 100 and dues_payment 300 give
        /// 700 − 450 = 250.
        /// </summary>
        public JsonResult Get_Remaining_Amount(string dues,string claim,string pendings,string pending_payment,string dues_payment)
        {
            // Stays 0 when any input is empty, so a blank field returns 0 and not an error.
            int result = 0;
            if (dues == "" || claim == "" || pendings == "" || pending_payment == "" || dues_payment == "")
            {

            }
            else
            {
                try
                {
                    // The context is opened but not queried; the arithmetic below uses only the
                    // parameters.
                    using (WelteTraDBEntities3 CustomerDb = new WelteTraDBEntities3())
                    {
                        // Whole-number parsing: "12.5" or other non-numeric text throws
                        // FormatException, which the catch below does not handle.
                        var payout = Convert.ToInt32(dues) + Convert.ToInt32(pendings);
                        var receiving = Convert.ToInt32(claim) + Convert.ToInt32(pending_payment) + Convert.ToInt32(dues_payment);
                        result = payout - receiving;
                    }
                }
                catch (System.Data.Entity.Core.EntityCommandExecutionException e)
                {
                    Helper.Msg = e.InnerException.Message;
                    JsonResult exp = new JsonResult();
                    exp.Data = Helper.Msg;
                    exp.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
                    return exp;
                }
            }
            // Wrapped in Value_Model so the JSON is an object around the number instead of a bare
            // integer.
            Value_Model<int> remainingAmount = new Value_Model<int>(result);
            JsonResult json = new JsonResult();
            json.Data = remainingAmount;
            json.JsonRequestBehavior = JsonRequestBehavior.AllowGet;
            return json;

        }


        [HttpPost]
        public JsonResult AutoGetCustomerName(string term)
        {
            var customerNames = new List<String>();
            try
            {
                // An empty term returns an empty list without touching the database. A null term
                // is not equal to "" and goes on to the procedure.
                if (term == "")
                {

                }
                else
                {
                    using (WelteTraDBEntities3 edm = new WelteTraDBEntities3())
                    {

                        // The procedure returns the matching names, copied below into a plain list
                        // for serialization.
                        var Name = edm.Customer_Auto_Name(term);




                        foreach (var customerName in Name)
                        {
                            customerNames.Add(customerName);
                        }
                    }
                }




            }

            catch (Exception)
            {

                // Rethrows with the original stack trace, so any failure goes to the caller
                // unchanged; the try block changes no behaviour.
                throw;

            }
            // Marked HttpPost yet allows GET in the response settings; only POST requests reach
            // this action.
            return Json(customerNames, JsonRequestBehavior.AllowGet);

        }



    }

}
