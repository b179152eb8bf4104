/*
 * Serves the sale, sale-return, report and search pages of an ASP.NET MVC site through an Entity
 * Framework context and its stored-procedure calls. Sale and SaleReturn reset running totals, a
 * row counter and a header flag kept as static members of Helper. Each later call to Sale_Detail
 * or Sale_Return_Detail then prices one line, adds it to those totals and stores it, inserting the
 * bill header only on the first stored line. delete subtracts a line from the same totals, so
 * these calls rely on the page having been opened first and on the totals built up by earlier
 * calls. Most actions catch EntityCommandExecutionException and return its inner exception's
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using LanriVex_ver_1._0.Models;
using System.Data.Entity.Core;

namespace LanriVex_ver_1._0.Controllers
{
    /// <summary>
    /// The controller has no fields of its own. MVC builds a new instance for every request, so the
    /// totals, row counter and header flag that link consecutive sale calls are kept in static
    /// members of Helper.
    /// </summary>
    public class HomeController : Controller
    {

        //================INDEX
        public ActionResult Index()
        {

            return View();


        }
        // ============SALE

        [HttpGet]
        public ActionResult Sale()
        {
            try
            {
                using (WelteTraDBEntities3 db = new WelteTraDBEntities3())
                {





                    // Starts a new bill. The counter restarts at 1 because Sale_Detail hands out
                    // Helper.Counter++, so the first line gets 1. Totals restart at zero, and
                    // NotExist = true makes the next stored line insert the bill header first.
                    Helper.Counter = 1;
                    Helper.Total_Amount = 0;
                    Helper.Total_qty = 0;
                    Helper.Actual_Payable_Total_Amount = 0;
                    Helper.Msg = null;
                    Helper.NotExist = true;




                    // The cast to int? makes Max return null on an empty sale_bill table instead
                    // of throwing. ?? 0 and then + 1 gives invoice 1 for the first bill; if the
                    // highest invoice is 41, the page is offered 42.
                    var MAX_ID = db.sale_bill.Max(p => (int?)p.invoice_no) ?? 0;

                    MAX_ID = MAX_ID + 1;
                    ViewBag.invoice_no = MAX_ID;


                }

            }

            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
                // On a command failure the view is not rendered. The inner message goes through
                // TempData, which survives the redirect to the dberror action of the Helper
                // controller.
                TempData["ece"] = ex.InnerException.Message;
                return RedirectToAction("dberror", "Helper");

            }
            return View();
        }

        /// <summary>
        /// Prices and stores one sale line. funcParam is a key=value&amp;key=value string, so
        /// splitting on both '&amp;' and '=' puts keys at even indices and values at odd ones: [1]
        /// invoice no, [3] customer name, [5] article no, [7] article name, [9] qty, [11] color.
        /// Input with fewer than twelve parts throws IndexOutOfRangeException, which the catch does
        /// not handle.
        /// </summary>
        public JsonResult Sale_Detail(string funcParam)
        {
            // Clears any message left by an earlier call. Helper.Msg is shared, and it decides
            // below whether the line is written.
            Helper.Msg = null;
            string[] values = funcParam.Split('&', '=');
            // This context is created outside a using block so that the finally clause disposes it
            // on both the normal and the error return.
            WelteTraDBEntities3 db = new WelteTraDBEntities3();
            try
            {
                List<Sale_Details> data = new List<Sale_Details>();




                // If any field is empty, data stays empty. The caller receives an empty JSON
                // array, and nothing is stored or added to the totals.
                if (values[5] == "" || values[7] == "" || values[1] == "" || values[3] == "" || values[9] == "" || values[11] == "")
                {
                    Helper.Msg = "Please Enter all records..";
                }
                else
                {
                    Sale_Details getAmount = new Sale_Details();
                    int? Record = 0;
                    // articals is searched by a three-part key: article number, name and color. A
                    // null result, meaning no such article in that color, prices the line at zero
                    // below.
                    artical getPairRate = db.articals.Find(Convert.ToInt32(values[5]), values[7], values[11]);
                    // Row_Id is predicted as the next sb_id: the highest existing id plus one, or
                    // 1 on an empty table. delete later looks up sale_bill_detail rows by this
                    // same key.
                    int? MAX_ID = db.sale_bill_detail.Max(p => (int?)p.sb_id);

                    if (MAX_ID == null)
                    {
                        MAX_ID = 1;
                    }
                    else
                    {
                        MAX_ID = MAX_ID + 1;
                    }


                    // The special-customer procedure may return several values, and the loop keeps
                    // the last one. A result of 0, or no rows at all, falls back to the article's
                    // own pair_disc when the article exists.
                    var pairdisc = db.Get_Disc_For_SpecialCustomers(Convert.ToInt32(values[5]), values[7], values[3]);
                    int? spl_disc = 0;

                    foreach (var item in pairdisc)
                    {
                        spl_disc = item;
                    }
                    if (spl_disc == 0 && getPairRate != null)
                    {
                        spl_disc = getPairRate.pair_disc;
                    }


                    if (getPairRate == null)
                    {
                        getAmount.Amount = 0;
                        getAmount.Pair_Rate = 0;
                        getAmount.Pair_Disc = 0;

                    }
                    else
                    {
                        // Amount is shown on the line and summed into Total_Amount, and it uses
                        // the article's list discount. Record uses the special discount and feeds
                        // only Actual_Payable_Total_Amount. Example: qty 3, pair_rate 500,
                        // pair_disc 50 and special discount 80 give Amount 3 × 450 = 1350 and
                        // Record 3 × 420 = 1260.
                        getAmount.Pair_Rate = getPairRate.pair_rate;
                        getAmount.Pair_Disc = getPairRate.pair_disc;
                        getAmount.Amount = Convert.ToInt32(values[9]) * (getAmount.Pair_Rate - getAmount.Pair_Disc);
                        Record = Convert.ToInt32(values[9]) * (getAmount.Pair_Rate - Convert.ToInt32(spl_disc));

                    }







                    // Totals build up across calls for the same bill and are copied into each
                    // returned row, so the page shows running totals after every line. delete
                    // subtracts from these same fields.
                    Helper.Total_Amount = Helper.Total_Amount + getAmount.Amount;
                    Helper.Total_qty = Helper.Total_qty + Convert.ToInt32(values[9]);
                    Helper.Actual_Payable_Total_Amount = Helper.Actual_Payable_Total_Amount + Record;

                    data.Add(new Sale_Details()
                    {

                        Invoice_No = Convert.ToInt32(values[1]),
                        Cus_Name = values[3],
                        Artical_No = Convert.ToInt32(values[5]),
                        Artical_Name = values[7],
                        Qty = Convert.ToInt32(values[9]),
                        Color = values[11],

                        Pair_Rate = getAmount.Pair_Rate,
                        Pair_Disc = getAmount.Pair_Disc,
                        Amount = getAmount.Amount,
                        Counter = Helper.Counter++,
                        Total_Amount = Helper.Total_Amount,
                        Total_Qty = Helper.Total_qty,
                        Msg = Helper.Msg,

                        Row_Id = MAX_ID



                    });

                    if (Helper.Msg == null)
                    {

                        using (WelteTraDBEntities3 entity = new WelteTraDBEntities3())
                        {
                            // Only the first stored line of a bill creates the sale_bill header.
                            // NotExist then stays false until Sale or SaleReturn resets it.
                            if (Helper.NotExist)
                            {
                                entity.Insert_sale_bill(data[0].Cus_Name, DateTime.Now, data[0].Invoice_No, 0, 0, false,0);
                                Helper.NotExist = false;
                            }
                            // The detail insert also receives the running quantity, running amount
                            // and actual payable total. The stored values therefore reflect every
                            // line added to this bill so far.
                            entity.Insert_Sale_detail(data[0].Amount, data[0].Artical_No, data[0].Artical_Name, data[0].Invoice_No, data[0].Color, data[0].Pair_Disc,
                                data[0].Pair_Rate, data[0].Qty, data[0].Total_Qty, data[0].Total_Amount, Helper.Actual_Payable_Total_Amount);
                            entity.SaveChanges();

                        }
                    }


                }

                // Msg is cleared again before returning, so the next call does not start with this
                // call's value.
                Helper.Msg = null;

                return new JsonResult()
                {
                    Data = data,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };


            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
                // On a database command failure the response is a bare string instead of an array,
                // so the client has to tell the two shapes apart.
                Helper.Msg = ex.InnerException.Message;
                return new JsonResult
                {
                    Data = Helper.Msg,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            finally
            {
                db.Dispose();
            }


        }


        /// <summary>
        /// Returns the stock rows for one article across its colors. articals uses the same
        /// key=value layout as funcParam, and only values[5] (article no) and values[7] (article
        /// name) are read.
        /// </summary>
        public JsonResult Stock(string articals)
        {
            string[] values = articals.Split('&', '=');
            try
            {
                using (WelteTraDBEntities3 db = new WelteTraDBEntities3())
                {
                    // An empty article number becomes 0 so that Convert.ToInt32 does not throw
                    // FormatException on an empty string. The query then matches only rows
                    // numbered 0.
                    if(values[5] == "")
                    {
                        values[5] = "0";
                    }

                    stock find = new stock()
                    {

                        artical_no = Convert.ToInt32(values[5]),
                        artical_name = values[7]
                    };

                    // This builds a deferred query. The foreach below runs it while the context is
                    // still open and produces one Sale_Details for each matching stock row, with
                    // its color and qty.
                    var find1 = db.stocks.Where(s => s.artical_no == find.artical_no && s.artical_name == find.artical_name);
                    List<Sale_Details> list = new List<Sale_Details>();

                    if (find1 == null)
                    {
                        list.Add(new Sale_Details()
                        {
                            Artical_No = 0,
                            Artical_Name = "0",
                            Qty = 0,
                            Color = "0"
                        });

                    }
                    else
                    {

                        foreach (var item in find1)
                        {
                            list.Add(new Sale_Details()
                            {
                                Artical_No = item.artical_no,
                                Artical_Name = item.artical_name,
                                Qty = item.qty,

                                Color = item.color



                            });
                        }
                    }



                    return new JsonResult()
                    {
                        Data = list,
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };

                }
            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
                // On a command failure this returns the same bare string response as Sale_Detail.
                Helper.Msg = ex.InnerException.Message;
                return new JsonResult
                {
                    Data = Helper.Msg,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
        }




        // =====SALE RETURN

        public ActionResult SaleReturn()
        {




            // Resets the same shared state as Sale, so that Sale_Return_Detail starts a new return
            // bill: first line numbered 1, totals at zero, header inserted once. Unlike Sale, no
            // invoice number is proposed here.
            Helper.Counter = 1;
            Helper.Total_Amount = 0;
            Helper.Total_qty = 0;
            Helper.Actual_Payable_Total_Amount = 0;
            Helper.Msg = null;
            Helper.NotExist = true;

            return View();

        }


        /// <summary>
        /// Prices and stores one returned line, with the same parsing and pricing as Sale_Detail,
        /// but writes to the return tables instead of the sale tables.
        /// </summary>
        public JsonResult Sale_Return_Detail(string funcParam)
        {
            Helper.Msg = null;
            string[] values = funcParam.Split('&', '=');
            WelteTraDBEntities3 db = new WelteTraDBEntities3();
            try
            {
                List<Sale_Details> data = new List<Sale_Details>();




                // If any field is empty, data stays empty. The caller gets an empty array and
                // nothing is stored.
                if (values[5] == "" || values[7] == "" || values[1] == "" || values[3] == "" || values[9] == "" || values[11] == "")
                {
                    Helper.Msg = "Please Enter all records..";
                    values[5] = "11111";
                    values[9] = "0";
                    Helper.Counter = Helper.Counter - 1;
                }
                else
                {
                    Sale_Details getAmount = new Sale_Details();
                    int? Record = 0;
                    artical getPairRate = db.articals.Find(Convert.ToInt32(values[5]), values[7], values[11]);

                    var pairdisc = db.Get_Disc_For_SpecialCustomers(Convert.ToInt32(values[5]), values[7], values[3]);
                    int? spl_disc = 0;

                    foreach (var item in pairdisc)
                    {
                        spl_disc = item;
                    }
                    if (spl_disc == 0 && getPairRate != null)
                    {
                        spl_disc = getPairRate.pair_disc;
                    }

                    if (getPairRate == null)
                    {
                        getAmount.Amount = 0;
                        getAmount.Pair_Rate = 0;
                        getAmount.Pair_Disc = 0;

                    }
                    else
                    {
                        getAmount.Pair_Rate = getPairRate.pair_rate;
                        getAmount.Pair_Disc = getPairRate.pair_disc;
                        getAmount.Amount = Convert.ToInt32(values[9]) * (getAmount.Pair_Rate - getAmount.Pair_Disc);
                        // Record is the quantity times the rate less the special or fallback
                        // discount. It is summed into Actual_Payable_Total_Amount and is also
                        // passed on its own to the return detail insert.
                        Record = Convert.ToInt32(values[9]) * (getAmount.Pair_Rate - Convert.ToInt32(spl_disc));

                    }

                    Helper.Total_Amount = Helper.Total_Amount + getAmount.Amount;
                    Helper.Total_qty = Helper.Total_qty + Convert.ToInt32(values[9]);
                    Helper.Actual_Payable_Total_Amount = Helper.Actual_Payable_Total_Amount + Record;

                    // Return lines get no Row_Id, unlike sale lines.
                    data.Add(new Sale_Details()
                    {

                        Invoice_No = Convert.ToInt32(values[1]),
                        Cus_Name = values[3],
                        Artical_No = Convert.ToInt32(values[5]),
                        Artical_Name = values[7],
                        Qty = Convert.ToInt32(values[9]),
                        Color = values[11],

                        Pair_Rate = getAmount.Pair_Rate,
                        Pair_Disc = getAmount.Pair_Disc,
                        Amount = getAmount.Amount,
                        Counter = Helper.Counter++,
                        Total_Amount = Helper.Total_Amount,
                        Total_Qty = Helper.Total_qty,
                        Msg = Helper.Msg

                    });

                    if (Helper.Msg == null)
                    {

                        using (WelteTraDBEntities3 entity = new WelteTraDBEntities3())
                        {
                            if (Helper.NotExist)
                            {
                                // The header goes to the return bill table on the first stored
                                // line. NotExist is the same flag Sale uses, so opening either
                                // page resets it.
                                entity.Insert_sale_return_bill(data[0].Cus_Name, DateTime.Now, data[0].Invoice_No, 0, 0, false,0);
                                Helper.NotExist = false;
                            }
                            // Besides the sale-detail arguments, the return insert also receives
                            // the customer name and this line's Record.
                            entity.Insert_Sale_Return_detail(data[0].Amount, data[0].Artical_No, data[0].Artical_Name, data[0].Invoice_No, data[0].Color, data[0].Pair_Disc,
                                data[0].Pair_Rate, data[0].Qty, data[0].Total_Qty, data[0].Total_Amount, Helper.Actual_Payable_Total_Amount, data[0].Cus_Name, Record);
                            entity.SaveChanges();

                        }
                    }








                }
                Helper.Msg = null;
                return new JsonResult()
                {
                    Data = data,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };



            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
                Helper.Msg = ex.InnerException.Message;
                return new JsonResult
                {
                    Data = Helper.Msg,
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            finally
            {
                db.Dispose();
            }


        }




        // ==============WEEKLY REPORT

        public ActionResult WeeklyReport()
        {
            // The GET view gets one all-zero row, so it has a model to render before any date
            // range is submitted.
            List<weekly_report> data = new List<weekly_report>();
            data.Add(new weekly_report()
            {
                Claim = 0,
                Pending_Payment = 0,
                Total_Items = 0,
                Total_Amount = 0,
                Payment = 0

            });

            return View(data);

        }
        [HttpPost]
        public ActionResult WeeklyReport(System.Web.Mvc.FormCollection fc)
        {
            try
            {


                using (WelteTraDBEntities3 db = new WelteTraDBEntities3())
                {


                    List<weekly_report> data = new List<weekly_report>();
                    // The dates come from the datebegin and enddate form fields.
                    // Convert.ToDateTime throws FormatException on text it cannot parse, and the
                    // catch below does not handle that.
                    var main = db.get_total_sale_bill(Convert.ToDateTime(fc["datebegin"]), Convert.ToDateTime(fc["enddate"]));

                    var rec = db.get_total_reciepts(Convert.ToDateTime(fc["datebegin"]), Convert.ToDateTime(fc["enddate"]));


                    if (main != null)
                    {

                        // Each row from the sales-total procedure becomes one report row with its
                        // amount and item count.
                        foreach (var item in main)
                        {

                            data.Add(new weekly_report()
                            {
                                Total_Amount = item.TotalAmount,
                                Total_Items = item.TotalItems
                            });

                        }
                        // Receipt totals are written onto the first report row only. If the
                        // procedure returns several rows, the values of the last one remain.
                        foreach (var item in rec)
                        {

                            data[0].Claim = item.TotalClaim;
                            data[0].Payment = item.TotalPayment;
                            data[0].Pending_Payment = item.TotalPeendingPayment;

                        }
                    }

                    return View(data);
                }


            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
                // On a command failure the view is rendered without a model, and the message is
                // kept only in Helper.Msg.
                Helper.Msg = ex.InnerException.Message;
                return View();
            }
        }







        /// <summary>
        /// Lists the articles returned by get_stock_in_danger. Each row's number, name, color and
        /// qty are copied into stock objects for the view.
        /// </summary>
        public ActionResult StockSearch()
        {
            try
            {
                using (WelteTraDBEntities3 db = new WelteTraDBEntities3())
                {
                    
                    List<stock> data = new List<stock>();

                    var main = db.get_stock_in_danger();

                    if (main != null)
                    {

                        foreach (var item in main)
                        {

                            data.Add(new stock()
                            {
                                artical_no = item.artical_no,
                                artical_name = item.artical_name,
                                color = item.color,
                                qty = item.qty

                            });

                        }
                    }

                    return View(data);

                }
            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
                Helper.Msg = ex.InnerException.Message;
                return View();
            }

        }



        /// <summary>
        /// Picks one of four sale queries depending on which form fields are filled. The dates come
        /// from date_begin and date-end (hyphenated), customer names from name and namewise, and
        /// the invoice number from invoice.
        /// </summary>
        public ActionResult SaleSearch(System.Web.Mvc.FormCollection fc)
        {
            List<Sale_Details> details = new List<Sale_Details>();

            // If either date is empty, the view is rendered with no model.
            if (fc["date_begin"] == "" || fc["date-end"] == "")
            {


                return View();


            }

            string name = fc["name"];
            DateTime begin = Convert.ToDateTime(fc["date_begin"]);
            DateTime end = Convert.ToDateTime(fc["date-end"]);
            string namewise = fc["namewise"];
            string search = fc["invoice"];
            // Counter restarts at 0 and is pre-incremented for each row, so the listed rows are
            // numbered from 1.
            Helper.Counter = 0;
            try
            {
                using (WelteTraDBEntities3 db = new WelteTraDBEntities3())

                {




                    // Only dates given: all sales in the date range, one row per invoice.
                    if (name == "" && namewise == "" && search == "")
                    {
                        var main = db.Get_Sale_Date_Wise(begin, end);

                        if (main != null)
                        {
                            foreach (var item in main)
                            {
                                details.Add(new Sale_Details()
                                {
                                    Counter = ++Helper.Counter,
                                    Cus_Name = item.customer_name,
                                    Invoice_No = item.invoice_no,
                                    Total_Qty = item.item_qty,
                                    Total_Amount = item.total_amount


                                });
                            }
                        }
                    }
                    else if (namewise == "" && search == "")
                    {
                        // Only name filled: that customer's invoices within the dates.
                        var main = db.Get_Sale_Date_Name_Wise(name, begin, end);
                        if (main != null)
                        {
                            foreach (var item in main)
                            {
                                details.Add(new Sale_Details()
                                {
                                    Counter = ++Helper.Counter,
                                    Cus_Name = item.customer_name,
                                    Invoice_No = item.invoice_no,
                                    Total_Qty = item.item_qty,
                                    Total_Amount = item.total_amount

                                });
                            }
                        }
                    }
                    else if (namewise == "")
                    {
                        // invoice filled and namewise empty: the line items of that invoice,
                        // whatever the dates and name. Non-numeric invoice text makes
                        // Convert.ToInt32 throw. ViewBag.msg tells the view to show article
                        // columns instead of invoice totals.
                        var main = db.Get_Sale_Invoice_Wise(Convert.ToInt32(search));
                        if (main != null)
                        {
                            foreach (var item in main)
                            {
                                details.Add(new Sale_Details()
                                {
                                    Counter = ++Helper.Counter,

                                    Invoice_No = item.invoice_no,
                                    Artical_No = item.artical_no,
                                    Artical_Name = item.artical_name,
                                    Color = item.color,
                                    Pair_Rate = item.pair_rate,
                                    Pair_Disc = item.pair_disc,
                                    Qty = item.qty,

                                    Amount = item.amount
                                });
                            }
                            ViewBag.msg = "invoice_detail";
                        }
                    }
                    else if (search == "")
                    {
                        // Only namewise filled: that customer's invoices, and this call receives
                        // no dates. If both namewise and invoice are filled, no branch runs and
                        // the view gets an empty list.
                        var main = db.Get_Sale_Name_Wise(namewise);
                        if (main != null)
                        {
                            foreach (var item in main)
                            {
                                details.Add(new Sale_Details()
                                {
                                    Counter = ++Helper.Counter,
                                    Cus_Name = item.customer_name,
                                    Invoice_No = item.invoice_no,
                                    Total_Qty = item.item_qty,
                                    Total_Amount = item.total_amount

                                });
                            }
                        }
                    }

                    return View(details);


                }
            }
            catch (Exception)
            {

                // Any exception, from the database or from parsing, is rethrown unchanged.
                throw;
            }








        }
        public ActionResult Contact()
        {
            ViewBag.Message = "Your contact page.";

            return View();
        }


        /// <summary>
        /// Builds the printable bill for one invoice. Get_Report_Data returns one row per line
        /// item, and each row also carries the customer name, date and totals.
        /// </summary>
        [HttpGet]
        public ActionResult Salebill(string invoice)
        {

            Helper.Counter = 0;
            List<Sale_Details> details = new List<Sale_Details>();
            // display invoice customer name , date , total amount etc



            try
            {
                using (WelteTraDBEntities3 db = new WelteTraDBEntities3())
                {

                    // Convert.ToInt32 turns a missing (null) invoice into 0 and throws
                    // FormatException on non-numeric text.
                    var main = db.Get_Report_Data(Convert.ToInt32(invoice));
                    var check = 0;
                    foreach (var item in main)
                    {
                        check = 1;
                        details.Add(new Sale_Details()
                        {
                            Counter = ++Helper.Counter,
                            Artical_Name = item.artical_name,
                            Artical_No = item.artical_no,
                            Qty = item.qty,
                            Pair_Rate = item.pair_rate,
                            Pair_Disc = item.pair_disc,

                            Amount = item.amount,
                            Msg = "ok",
                            Total_Amount = item.total_amount,
                            Total_Qty = item.item_qty,
                            Date = item.s_date,
                            Cus_Name = item.customer_name


                        });
                    }

                    ViewBag.invoice_no = invoice;
                    // check becomes 1 once any row has been read, so the header values are taken
                    // from the first row only when one exists. For an unknown invoice, the view
                    // gets an empty list and just the invoice number.
                    if (check != 0)
                    {

                        ViewBag.cname = details[0].Cus_Name;
                        ViewBag.total_amount = details[0].Total_Amount;
                        ViewBag.total_qty = details[0].Total_Qty;
                        ViewBag.date = details[0].Date;
                    }


                }
            }

            catch (Exception)
            {

                throw;
            }


            return View(details);
        }



        /// <summary>
        /// Calls sale_verification with the invoice and customer name and answers {verify:
        /// message}. A null result is not greater than 0, so it gives the error text, just as 0 or
        /// a negative count does.
        /// </summary>
        public JsonResult verify(int invoice, string name)
        {
            try
            {
                Helper.Msg = "";
                using (WelteTraDBEntities3 db = new WelteTraDBEntities3())
                {
                    int? ret = db.sale_verification(invoice, name);
                    if (ret > 0)
                    {
                        Helper.Msg = "Verify Successfully...";
                    }
                    else
                    {
                        Helper.Msg = "Error: Invalid Operation...";
                    }
                }
            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
                Helper.Msg = ex.InnerException.Message;
                return new JsonResult
                {
                    Data = new
                    {
                        verify = Helper.Msg
                    },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            return new JsonResult
            {
                Data = new
                {
                    verify = Helper.Msg
                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };

        }



        /// <summary>
        /// Removes one sale line by its sale_bill_detail key and answers with the bill's new
        /// totals. A null RowId returns an empty array. An unknown key returns {verify: error}, and
        /// a command failure returns {verify: inner message}.
        /// </summary>
        public JsonResult delete(string RowId)
        {
            List<weekly_report> delete_data = new List<weekly_report>();
            try
            {
                Helper.Msg = "";
                using (WelteTraDBEntities3 db = new WelteTraDBEntities3())
                {
                    if (RowId == null)
                    {
                    }
                    else
                    {

                        var invoice = db.sale_bill_detail.Find(Convert.ToInt32(RowId));
                        if (invoice == null)
                        {
                            Helper.Msg = "Error: Invalid Operation...";
                            return new JsonResult { Data = new { verify = Helper.Msg }, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                        }

                        // Example: with a running total of 2700 for 6 pairs, deleting a line of
                        // 1350 for 3 pairs leaves 1350 and 3. These new totals go to the delete
                        // procedure and back to the client.
                        Helper.Total_Amount = Helper.Total_Amount - invoice.amount;
                        Helper.Total_qty = Helper.Total_qty - invoice.qty;
                        // weekly_report serves here only as a carrier for the two totals in the
                        // JSON response.
                        delete_data.Add(new weekly_report()
                        {
                            Total_Amount = Helper.Total_Amount,
                            Total_Items = Helper.Total_qty
                        });
                        var ret = db.Del_Sale_detail_Row(Convert.ToInt32(RowId), Helper.Total_Amount, Helper.Total_qty,invoice.invoice_no);
                        if (ret > 0)
                        {
                            Helper.Msg = "deleted";
                        }
                        else
                        {
                            Helper.Msg = "Error: Invalid Operation...";
                        }

                    }
                }
            }
            catch (System.Data.Entity.Core.EntityCommandExecutionException ex)
            {
                Helper.Msg = ex.InnerException.Message;
                return new JsonResult
                {
                    Data = new
                    {
                        verify = Helper.Msg
                    },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            return new JsonResult
            {
                Data = delete_data,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }
    }
}
