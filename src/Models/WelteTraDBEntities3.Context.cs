/*
 * Gives the rest of the program one entry point to the database: a DbContext that loads its
 * mapping from the configured model, exposes entity sets for LINQ queries and change tracking, and
 * wraps each procedure call in a typed C# method. Each wrapper turns its arguments into
 * ObjectParameter objects, with a typed null parameter in place of any missing value, and hands
 * them to ObjectContext.ExecuteFunction under the function's name. Wrappers returning int give the
 * affected-row count the provider reports, while those returning ObjectResult stream rows into
 * result types. No state is kept between calls beyond what DbContext itself holds, so the caller
 * owns the context's lifetime and disposes of it.
 */
namespace LanriVex_ver_1._0.Models
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// Database-first context over the model named by the "WelteTraDBEntities3" connection string.
    /// Every table is exposed as a DbSet, and every stored procedure is wrapped as a function
    /// import. The DbSet names and function names must match the model exactly, because the
    /// procedures are looked up by name at run time, not at compile time.
    /// </summary>
    public class WelteTraDBEntities3 : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF use only the named entry from the application configuration,
        /// so a missing entry fails on first use instead of falling back to a database chosen by
        /// convention. That connection string must carry the model metadata, because no mapping is
        /// built in code.
        /// </summary>
        public WelteTraDBEntities3()
            : base("name=WelteTraDBEntities3")
        {
        }
    
        /// <summary>
        /// EF calls this only when it tries to build the model from the classes, which happens when
        /// the connection string carries no model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops that path at once, so a wrongly configured connection string
            // fails loudly instead of producing a model inferred from the entity classes.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext finds the public settable DbSet properties when it is constructed and assigns
        /// each one. Being virtual, they can be replaced in a subclass or test double. LINQ queries
        /// against these sets are translated to SQL, while the methods below run named functions
        /// instead.
        /// </summary>
        public virtual DbSet<artical> articals { get; set; }
        public virtual DbSet<customer> customers { get; set; }
        public virtual DbSet<pending_amounts> pending_amounts { get; set; }
        public virtual DbSet<reciept> reciepts { get; set; }
        public virtual DbSet<reciepts_detail> reciepts_detail { get; set; }
        public virtual DbSet<sale_bill> sale_bill { get; set; }
        public virtual DbSet<sale_bill_detail> sale_bill_detail { get; set; }
        public virtual DbSet<special_customer> special_customer { get; set; }
        public virtual DbSet<stock> stocks { get; set; }
        /// <summary>
        /// The return tables sit beside sale_bill and sale_bill_detail, and the return wrappers
        /// further down take the same arguments as the sale wrappers.
        /// </summary>
        public virtual DbSet<sale_return_bill> sale_return_bill { get; set; }
        public virtual DbSet<sale_return_bill_detail> sale_return_bill_detail { get; set; }
    
        /// <summary>
        /// Returns the affected-row count reported for the call, not a new key or id. Any of the
        /// seven arguments may be null; each null goes to the database as a NULL of the parameter's
        /// declared type instead of being rejected here.
        /// </summary>
        public virtual int Add_Special_Customer(string c_name, Nullable<int> artical_no, string artical_name, Nullable<int> pair_rate, Nullable<int> pair_disc, Nullable<int> disc_for_all, Nullable<bool> s_status)
        {
            // The pattern used in every wrapper: a non-null value becomes a parameter whose type
            // is taken from the value, while null becomes a parameter built from a Type, so the
            // provider still knows it is a string and can send NULL.
            var c_nameParameter = c_name != null ?
                new ObjectParameter("c_name", c_name) :
                new ObjectParameter("c_name", typeof(string));
    
            // For value types the test is HasValue; for example artical_no = 12 sends 12 typed
            // int, and artical_no = null sends a NULL typed int.
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var pair_rateParameter = pair_rate.HasValue ?
                new ObjectParameter("pair_rate", pair_rate) :
                new ObjectParameter("pair_rate", typeof(int));
    
            var pair_discParameter = pair_disc.HasValue ?
                new ObjectParameter("pair_disc", pair_disc) :
                new ObjectParameter("pair_disc", typeof(int));
    
            var disc_for_allParameter = disc_for_all.HasValue ?
                new ObjectParameter("disc_for_all", disc_for_all) :
                new ObjectParameter("disc_for_all", typeof(int));
    
            // s_status is a nullable bool, so null reaches the database as NULL, not as false.
            var s_statusParameter = s_status.HasValue ?
                new ObjectParameter("s_status", s_status) :
                new ObjectParameter("s_status", typeof(bool));
    
            // The non-generic ExecuteFunction returns no rows to C#, only the count; pair_rate,
            // pair_disc and disc_for_all travel as whole ints.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Add_Special_Customer", c_nameParameter, artical_noParameter, artical_nameParameter, pair_rateParameter, pair_discParameter, disc_for_allParameter, s_statusParameter);
        }
    
        /// <summary>
        /// Sends four values, with qty as an int and color as a free string. Edit_Stock below has
        /// the same four arguments under the same names and differs only in the function it names,
        /// so the compiler cannot catch a call to the wrong one.
        /// </summary>
        public virtual int Add_Stock(Nullable<int> artical_no, string artical_name, Nullable<int> qty, string color)
        {
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var qtyParameter = qty.HasValue ?
                new ObjectParameter("qty", qty) :
                new ObjectParameter("qty", typeof(int));
    
            var colorParameter = color != null ?
                new ObjectParameter("color", color) :
                new ObjectParameter("color", typeof(string));
    
            // A call such as Add_Stock(7, "Sandal", 24, "Black") sends artical_no 7, artical_name
            // "Sandal", qty 24 and color "Black"; leaving color null sends a typed NULL in its
            // place rather than omitting the parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Add_Stock", artical_noParameter, artical_nameParameter, qtyParameter, colorParameter);
        }
    
        /// <summary>
        /// Unlike most article wrappers, artical_no is taken and sent as a string here, so a caller
        /// holding an int must convert it first; count is an int and may be null.
        /// </summary>
        public virtual ObjectResult<Artical_By_Id_Result> Artical_By_Id(string artical_no, string articalname, Nullable<int> count)
        {
            var artical_noParameter = artical_no != null ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(string));
    
            var articalnameParameter = articalname != null ?
                new ObjectParameter("articalname", articalname) :
                new ObjectParameter("articalname", typeof(string));
    
            var countParameter = count.HasValue ?
                new ObjectParameter("count", count) :
                new ObjectParameter("count", typeof(int));
    
            // An ObjectResult can be enumerated only once, and it reads through the context's
            // connection, so a caller that needs the rows twice or after disposing the context
            // should copy them with ToList first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Artical_By_Id_Result>("Artical_By_Id", artical_noParameter, articalnameParameter, countParameter);
        }
    
        /// <summary>
        /// Returns a single string per row. A null term is sent as a typed NULL string; how the
        /// term is matched is decided in the database.
        /// </summary>
        public virtual ObjectResult<string> Customer_Auto_Name(string term)
        {
            var termParameter = term != null ?
                new ObjectParameter("term", term) :
                new ObjectParameter("term", typeof(string));
    
            // An empty result means no rows came back; a row holding NULL yields a null element
            // rather than being skipped.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Customer_Auto_Name", termParameter);
        }
    
        /// <summary>
        /// Builds exactly the parameter set of Add_Stock and runs Edit_Stock instead.
        /// </summary>
        public virtual int Edit_Stock(Nullable<int> artical_no, string artical_name, Nullable<int> qty, string color)
        {
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var qtyParameter = qty.HasValue ?
                new ObjectParameter("qty", qty) :
                new ObjectParameter("qty", typeof(int));
    
            var colorParameter = color != null ?
                new ObjectParameter("color", color) :
                new ObjectParameter("color", typeof(string));
    
            // Zero here means the call reported no affected rows, which the caller can check to
            // see whether anything changed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Edit_Stock", artical_noParameter, artical_nameParameter, qtyParameter, colorParameter);
        }
    
        /// <summary>
        /// Takes the article number as an int, in contrast to Artical_By_Id, together with an
        /// optional name; each result element is one string.
        /// </summary>
        public virtual ObjectResult<string> Get_Artical_Colors_Names_BY_ArticalNo(Nullable<int> articalno, string articalname)
        {
            var articalnoParameter = articalno.HasValue ?
                new ObjectParameter("articalno", articalno) :
                new ObjectParameter("articalno", typeof(int));
    
            var articalnameParameter = articalname != null ?
                new ObjectParameter("articalname", articalname) :
                new ObjectParameter("articalname", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Get_Artical_Colors_Names_BY_ArticalNo", articalnoParameter, articalnameParameter);
        }
    
        /// <summary>
        /// The only input is the article number; null still runs the call, sending a NULL typed
        /// int.
        /// </summary>
        public virtual ObjectResult<string> Get_Artical_Names_BY_ArticalNo(Nullable<int> articalno)
        {
            var articalnoParameter = articalno.HasValue ?
                new ObjectParameter("articalno", articalno) :
                new ObjectParameter("articalno", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Get_Artical_Names_BY_ArticalNo", articalnoParameter);
        }
    
        /// <summary>
        /// The int parameter here is called artical_number, not artical_no, and the ObjectParameter
        /// name must keep that spelling to line up with this function import.
        /// </summary>
        public virtual ObjectResult<Get_Artical_Price_Result> Get_Artical_Price(Nullable<int> artical_number, string artical_name)
        {
            var artical_numberParameter = artical_number.HasValue ?
                new ObjectParameter("artical_number", artical_number) :
                new ObjectParameter("artical_number", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_Artical_Price_Result>("Get_Artical_Price", artical_numberParameter, artical_nameParameter);
        }
    
        /// <summary>
        /// Each element is an int? because the returned value may be NULL. FirstOrDefault on the
        /// result gives null both when no row comes back and when the row's value is NULL, so the
        /// value alone cannot tell these cases apart.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Get_Disc_For_SpecialCustomers(Nullable<int> artical_no, string artical_name, string name)
        {
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Get_Disc_For_SpecialCustomers", artical_noParameter, artical_nameParameter, nameParameter);
        }
    
        /// <summary>
        /// cus_name is the only filter; a null value sends a typed NULL string.
        /// </summary>
        public virtual ObjectResult<get_pending_bills_Result> get_pending_bills(string cus_name)
        {
            var cus_nameParameter = cus_name != null ?
                new ObjectParameter("cus_name", cus_name) :
                new ObjectParameter("cus_name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<get_pending_bills_Result>("get_pending_bills", cus_nameParameter);
        }
    
        /// <summary>
        /// Takes one invoice number as an int and materializes rows as Get_Report_Data_Result.
        /// </summary>
        public virtual ObjectResult<Get_Report_Data_Result> Get_Report_Data(Nullable<int> invoice)
        {
            var invoiceParameter = invoice.HasValue ?
                new ObjectParameter("invoice", invoice) :
                new ObjectParameter("invoice", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_Report_Data_Result>("Get_Report_Data", invoiceParameter);
        }
    
        /// <summary>
        /// Any of the three arguments may be null, and each null is sent typed. For instance
        /// invoice 105 with both dates null sends 105 and two NULL DateTime values, leaving it to
        /// the database how NULL dates are treated.
        /// </summary>
        public virtual ObjectResult<Get_Sale_Date_Invoice_Wise_Result> Get_Sale_Date_Invoice_Wise(Nullable<int> invoice, Nullable<System.DateTime> sdate, Nullable<System.DateTime> enddate)
        {
            var invoiceParameter = invoice.HasValue ?
                new ObjectParameter("invoice", invoice) :
                new ObjectParameter("invoice", typeof(int));
    
            // A DateTime is sent with its time of day, so passing DateTime.Now instead of a date
            // at midnight moves the boundary the database receives.
            var sdateParameter = sdate.HasValue ?
                new ObjectParameter("sdate", sdate) :
                new ObjectParameter("sdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_Sale_Date_Invoice_Wise_Result>("Get_Sale_Date_Invoice_Wise", invoiceParameter, sdateParameter, enddateParameter);
        }
    
        /// <summary>
        /// Same shape as the invoice-wise date query, but the first filter is name, a string,
        /// instead of an int invoice.
        /// </summary>
        public virtual ObjectResult<Get_Sale_Date_Name_Wise_Result> Get_Sale_Date_Name_Wise(string name, Nullable<System.DateTime> sdate, Nullable<System.DateTime> enddate)
        {
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            var sdateParameter = sdate.HasValue ?
                new ObjectParameter("sdate", sdate) :
                new ObjectParameter("sdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_Sale_Date_Name_Wise_Result>("Get_Sale_Date_Name_Wise", nameParameter, sdateParameter, enddateParameter);
        }
    
        /// <summary>
        /// Takes only the date pair, with no invoice or name filter.
        /// </summary>
        public virtual ObjectResult<Get_Sale_Date_Wise_Result> Get_Sale_Date_Wise(Nullable<System.DateTime> sdate, Nullable<System.DateTime> enddate)
        {
            var sdateParameter = sdate.HasValue ?
                new ObjectParameter("sdate", sdate) :
                new ObjectParameter("sdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_Sale_Date_Wise_Result>("Get_Sale_Date_Wise", sdateParameter, enddateParameter);
        }
    
        /// <summary>
        /// Only the invoice filter, without dates; a null invoice is sent as a NULL typed int.
        /// </summary>
        public virtual ObjectResult<Get_Sale_Invoice_Wise_Result> Get_Sale_Invoice_Wise(Nullable<int> invoice)
        {
            var invoiceParameter = invoice.HasValue ?
                new ObjectParameter("invoice", invoice) :
                new ObjectParameter("invoice", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_Sale_Invoice_Wise_Result>("Get_Sale_Invoice_Wise", invoiceParameter);
        }
    
        /// <summary>
        /// Only the name filter, without dates.
        /// </summary>
        public virtual ObjectResult<Get_Sale_Name_Wise_Result> Get_Sale_Name_Wise(string name)
        {
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_Sale_Name_Wise_Result>("Get_Sale_Name_Wise", nameParameter);
        }
    
        /// <summary>
        /// The int parameter is named artical here, a third spelling beside artical_no and
        /// articalno; each wrapper must use the spelling its own function import declares.
        /// </summary>
        public virtual ObjectResult<Get_Stock_BY_ID_Result> Get_Stock_BY_ID(Nullable<int> artical, string articalname)
        {
            var articalParameter = artical.HasValue ?
                new ObjectParameter("artical", artical) :
                new ObjectParameter("artical", typeof(int));
    
            var articalnameParameter = articalname != null ?
                new ObjectParameter("articalname", articalname) :
                new ObjectParameter("articalname", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_Stock_BY_ID_Result>("Get_Stock_BY_ID", articalParameter, articalnameParameter);
        }
    
        /// <summary>
        /// The only wrapper without parameters: ExecuteFunction gets the name alone, so the rows
        /// depend only on what is stored in the database when it runs.
        /// </summary>
        public virtual ObjectResult<get_stock_in_danger_Result> get_stock_in_danger()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<get_stock_in_danger_Result>("get_stock_in_danger");
        }
    
        /// <summary>
        /// The date pair here is named datbegin and enddate, unlike sdate and enddate in the sale
        /// queries; get_total_sale_bill below uses the same pair.
        /// </summary>
        public virtual ObjectResult<get_total_reciepts_Result> get_total_reciepts(Nullable<System.DateTime> datbegin, Nullable<System.DateTime> enddate)
        {
            var datbeginParameter = datbegin.HasValue ?
                new ObjectParameter("datbegin", datbegin) :
                new ObjectParameter("datbegin", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<get_total_reciepts_Result>("get_total_reciepts", datbeginParameter, enddateParameter);
        }
    
        /// <summary>
        /// Same two date parameters as get_total_reciepts, with a different result type.
        /// </summary>
        public virtual ObjectResult<get_total_sale_bill_Result> get_total_sale_bill(Nullable<System.DateTime> datbegin, Nullable<System.DateTime> enddate)
        {
            var datbeginParameter = datbegin.HasValue ?
                new ObjectParameter("datbegin", datbegin) :
                new ObjectParameter("datbegin", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<get_total_sale_bill_Result>("get_total_sale_bill", datbeginParameter, enddateParameter);
        }
    
        /// <summary>
        /// Takes the same seven arguments in the same order and types as Update_Artical;
        /// stock_danger is an int and a_status a nullable bool that becomes a NULL typed bool when
        /// null.
        /// </summary>
        public virtual int Insert_Artical(Nullable<int> artical_no, string artical_name, string color, Nullable<int> stock_danger, Nullable<int> pair_rate, Nullable<int> pair_disc, Nullable<bool> a_status)
        {
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var colorParameter = color != null ?
                new ObjectParameter("color", color) :
                new ObjectParameter("color", typeof(string));
    
            var stock_dangerParameter = stock_danger.HasValue ?
                new ObjectParameter("stock_danger", stock_danger) :
                new ObjectParameter("stock_danger", typeof(int));
    
            var pair_rateParameter = pair_rate.HasValue ?
                new ObjectParameter("pair_rate", pair_rate) :
                new ObjectParameter("pair_rate", typeof(int));
    
            var pair_discParameter = pair_disc.HasValue ?
                new ObjectParameter("pair_disc", pair_disc) :
                new ObjectParameter("pair_disc", typeof(int));
    
            var a_statusParameter = a_status.HasValue ?
                new ObjectParameter("a_status", a_status) :
                new ObjectParameter("a_status", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_Artical", artical_noParameter, artical_nameParameter, colorParameter, stock_dangerParameter, pair_rateParameter, pair_discParameter, a_statusParameter);
        }
    
        /// <summary>
        /// Insert_Customer and Update_Customer share these five arguments, names and types.
        /// </summary>
        public virtual int Insert_Customer(string c_name, Nullable<decimal> mobile, Nullable<int> book_page, string c_address, Nullable<bool> status)
        {
            var c_nameParameter = c_name != null ?
                new ObjectParameter("c_name", c_name) :
                new ObjectParameter("c_name", typeof(string));
    
            // mobile is a decimal, so a number typed with a leading zero or a plus sign cannot
            // keep it; for example 0123 arrives as 123.
            var mobileParameter = mobile.HasValue ?
                new ObjectParameter("mobile", mobile) :
                new ObjectParameter("mobile", typeof(decimal));
    
            var book_pageParameter = book_page.HasValue ?
                new ObjectParameter("book_page", book_page) :
                new ObjectParameter("book_page", typeof(int));
    
            var c_addressParameter = c_address != null ?
                new ObjectParameter("c_address", c_address) :
                new ObjectParameter("c_address", typeof(string));
    
            // status null sends NULL typed bool, not false.
            var statusParameter = status.HasValue ?
                new ObjectParameter("status", status) :
                new ObjectParameter("status", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_Customer", c_nameParameter, mobileParameter, book_pageParameter, c_addressParameter, statusParameter);
        }
    
        /// <summary>
        /// Carries eight values; qty and amount are ints, so amounts are whole numbers and a
        /// fractional amount has to be rounded by the caller before it can be passed.
        /// </summary>
        public virtual int Insert_Pendings(string c_name, Nullable<int> invoice_no, Nullable<int> artical_no, string artical_name, string color, Nullable<int> qty, Nullable<System.DateTime> p_date, Nullable<int> amount)
        {
            var c_nameParameter = c_name != null ?
                new ObjectParameter("c_name", c_name) :
                new ObjectParameter("c_name", typeof(string));
    
            var invoice_noParameter = invoice_no.HasValue ?
                new ObjectParameter("invoice_no", invoice_no) :
                new ObjectParameter("invoice_no", typeof(int));
    
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var colorParameter = color != null ?
                new ObjectParameter("color", color) :
                new ObjectParameter("color", typeof(string));
    
            var qtyParameter = qty.HasValue ?
                new ObjectParameter("qty", qty) :
                new ObjectParameter("qty", typeof(int));
    
            // p_date is not filled in on this side; a null date is sent as NULL rather than the
            // current time.
            var p_dateParameter = p_date.HasValue ?
                new ObjectParameter("p_date", p_date) :
                new ObjectParameter("p_date", typeof(System.DateTime));
    
            var amountParameter = amount.HasValue ?
                new ObjectParameter("amount", amount) :
                new ObjectParameter("amount", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_Pendings", c_nameParameter, invoice_noParameter, artical_noParameter, artical_nameParameter, colorParameter, qtyParameter, p_dateParameter, amountParameter);
        }
    
        /// <summary>
        /// Writes the bill-level values; total_amount and payable_amount are ints like the line
        /// amounts, and verification_status is a nullable bool.
        /// </summary>
        public virtual int Insert_sale_bill(string customer_name, Nullable<System.DateTime> date, Nullable<int> invoice_no, Nullable<int> item_qty, Nullable<int> total_amount, Nullable<bool> verification_status, Nullable<int> payable_amount)
        {
            var customer_nameParameter = customer_name != null ?
                new ObjectParameter("customer_name", customer_name) :
                new ObjectParameter("customer_name", typeof(string));
    
            // A null date is sent as NULL typed DateTime; no default date is chosen here.
            var dateParameter = date.HasValue ?
                new ObjectParameter("date", date) :
                new ObjectParameter("date", typeof(System.DateTime));
    
            var invoice_noParameter = invoice_no.HasValue ?
                new ObjectParameter("invoice_no", invoice_no) :
                new ObjectParameter("invoice_no", typeof(int));
    
            var item_qtyParameter = item_qty.HasValue ?
                new ObjectParameter("item_qty", item_qty) :
                new ObjectParameter("item_qty", typeof(int));
    
            var total_amountParameter = total_amount.HasValue ?
                new ObjectParameter("total_amount", total_amount) :
                new ObjectParameter("total_amount", typeof(int));
    
            var verification_statusParameter = verification_status.HasValue ?
                new ObjectParameter("verification_status", verification_status) :
                new ObjectParameter("verification_status", typeof(bool));
    
            var payable_amountParameter = payable_amount.HasValue ?
                new ObjectParameter("payable_amount", payable_amount) :
                new ObjectParameter("payable_amount", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_sale_bill", customer_nameParameter, dateParameter, invoice_noParameter, item_qtyParameter, total_amountParameter, verification_statusParameter, payable_amountParameter);
        }
    
        /// <summary>
        /// Takes eleven arguments, including item_qty, total_amount and payable_amount next to the
        /// line's own amount, qty, pair_rate and pair_disc. The wrapper computes none of them and
        /// passes each through unchanged, so any agreement between these figures rests on the
        /// caller.
        /// </summary>
        public virtual int Insert_Sale_detail(Nullable<int> amount, Nullable<int> artical_no, string artical_name, Nullable<int> invoice_no, string color, Nullable<int> pair_disc, Nullable<int> pair_rate, Nullable<int> qty, Nullable<int> item_qty, Nullable<int> total_amount, Nullable<int> payable_amount)
        {
            // The order starts with amount, not artical_no as in the other article wrappers; with
            // nine int? arguments, C# named arguments avoid mixing up positions, since swapped
            // ints still compile.
            var amountParameter = amount.HasValue ?
                new ObjectParameter("amount", amount) :
                new ObjectParameter("amount", typeof(int));
    
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var invoice_noParameter = invoice_no.HasValue ?
                new ObjectParameter("invoice_no", invoice_no) :
                new ObjectParameter("invoice_no", typeof(int));
    
            var colorParameter = color != null ?
                new ObjectParameter("color", color) :
                new ObjectParameter("color", typeof(string));
    
            var pair_discParameter = pair_disc.HasValue ?
                new ObjectParameter("pair_disc", pair_disc) :
                new ObjectParameter("pair_disc", typeof(int));
    
            var pair_rateParameter = pair_rate.HasValue ?
                new ObjectParameter("pair_rate", pair_rate) :
                new ObjectParameter("pair_rate", typeof(int));
    
            var qtyParameter = qty.HasValue ?
                new ObjectParameter("qty", qty) :
                new ObjectParameter("qty", typeof(int));
    
            var item_qtyParameter = item_qty.HasValue ?
                new ObjectParameter("item_qty", item_qty) :
                new ObjectParameter("item_qty", typeof(int));
    
            var total_amountParameter = total_amount.HasValue ?
                new ObjectParameter("total_amount", total_amount) :
                new ObjectParameter("total_amount", typeof(int));
    
            var payable_amountParameter = payable_amount.HasValue ?
                new ObjectParameter("payable_amount", payable_amount) :
                new ObjectParameter("payable_amount", typeof(int));
    
            // All eleven values go in a single call, so the caller gets one row count for the
            // whole call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_Sale_detail", amountParameter, artical_noParameter, artical_nameParameter, invoice_noParameter, colorParameter, pair_discParameter, pair_rateParameter, qtyParameter, item_qtyParameter, total_amountParameter, payable_amountParameter);
        }
    
        /// <summary>
        /// Takes a single name string and no date arguments; rows come back as
        /// Pending_Details_By_Date_Result.
        /// </summary>
        public virtual ObjectResult<Pending_Details_By_Date_Result> Pending_Details_By_Date(string name)
        {
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Pending_Details_By_Date_Result>("Pending_Details_By_Date", nameParameter);
        }
    
        /// <summary>
        /// Of nine arguments, c_name is the only string and r_date the only date; the other seven
        /// are ints. None is derived from another here, so values such as remaining are passed
        /// exactly as the caller worked them out.
        /// </summary>
        public virtual int Recieve_Payment(string c_name, Nullable<int> claim, Nullable<int> dues_prev, Nullable<int> payment, Nullable<int> pending_amount, Nullable<System.DateTime> r_date, Nullable<int> remaining, Nullable<int> pending_payment, Nullable<int> total_recieve_payment)
        {
            var c_nameParameter = c_name != null ?
                new ObjectParameter("c_name", c_name) :
                new ObjectParameter("c_name", typeof(string));
    
            var claimParameter = claim.HasValue ?
                new ObjectParameter("claim", claim) :
                new ObjectParameter("claim", typeof(int));
    
            var dues_prevParameter = dues_prev.HasValue ?
                new ObjectParameter("dues_prev", dues_prev) :
                new ObjectParameter("dues_prev", typeof(int));
    
            var paymentParameter = payment.HasValue ?
                new ObjectParameter("payment", payment) :
                new ObjectParameter("payment", typeof(int));
    
            var pending_amountParameter = pending_amount.HasValue ?
                new ObjectParameter("pending_amount", pending_amount) :
                new ObjectParameter("pending_amount", typeof(int));
    
            var r_dateParameter = r_date.HasValue ?
                new ObjectParameter("r_date", r_date) :
                new ObjectParameter("r_date", typeof(System.DateTime));
    
            var remainingParameter = remaining.HasValue ?
                new ObjectParameter("remaining", remaining) :
                new ObjectParameter("remaining", typeof(int));
    
            var pending_paymentParameter = pending_payment.HasValue ?
                new ObjectParameter("pending_payment", pending_payment) :
                new ObjectParameter("pending_payment", typeof(int));
    
            var total_recieve_paymentParameter = total_recieve_payment.HasValue ?
                new ObjectParameter("total_recieve_payment", total_recieve_payment) :
                new ObjectParameter("total_recieve_payment", typeof(int));
    
            // The parameter objects are listed in the same order as the method's arguments, from
            // c_name to total_recieve_payment.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Recieve_Payment", c_nameParameter, claimParameter, dues_prevParameter, paymentParameter, pending_amountParameter, r_dateParameter, remainingParameter, pending_paymentParameter, total_recieve_paymentParameter);
        }
    
        /// <summary>
        /// Takes an invoice int and a name string and returns the affected-row count, so a caller
        /// can tell whether any row was changed.
        /// </summary>
        public virtual int sale_verification(Nullable<int> invoice, string name)
        {
            var invoiceParameter = invoice.HasValue ?
                new ObjectParameter("invoice", invoice) :
                new ObjectParameter("invoice", typeof(int));
    
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sale_verification", invoiceParameter, nameParameter);
        }
    
        /// <summary>
        /// A null name is sent as a typed NULL string; rows are materialized as
        /// Special_Customer_BY_Name_Result.
        /// </summary>
        public virtual ObjectResult<Special_Customer_BY_Name_Result> Special_Customer_BY_Name(string name)
        {
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Special_Customer_BY_Name_Result>("Special_Customer_BY_Name", nameParameter);
        }
    
        /// <summary>
        /// Identical parameter list to Insert_Artical; only the function name differs.
        /// </summary>
        public virtual int Update_Artical(Nullable<int> artical_no, string artical_name, string color, Nullable<int> stock_danger, Nullable<int> pair_rate, Nullable<int> pair_disc, Nullable<bool> a_status)
        {
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var colorParameter = color != null ?
                new ObjectParameter("color", color) :
                new ObjectParameter("color", typeof(string));
    
            var stock_dangerParameter = stock_danger.HasValue ?
                new ObjectParameter("stock_danger", stock_danger) :
                new ObjectParameter("stock_danger", typeof(int));
    
            var pair_rateParameter = pair_rate.HasValue ?
                new ObjectParameter("pair_rate", pair_rate) :
                new ObjectParameter("pair_rate", typeof(int));
    
            var pair_discParameter = pair_disc.HasValue ?
                new ObjectParameter("pair_disc", pair_disc) :
                new ObjectParameter("pair_disc", typeof(int));
    
            var a_statusParameter = a_status.HasValue ?
                new ObjectParameter("a_status", a_status) :
                new ObjectParameter("a_status", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Update_Artical", artical_noParameter, artical_nameParameter, colorParameter, stock_dangerParameter, pair_rateParameter, pair_discParameter, a_statusParameter);
        }
    
        /// <summary>
        /// Same arguments as Insert_Customer, including mobile as a decimal and status as a
        /// nullable bool.
        /// </summary>
        public virtual int Update_Customer(string c_name, Nullable<decimal> mobile, Nullable<int> book_page, string c_address, Nullable<bool> status)
        {
            var c_nameParameter = c_name != null ?
                new ObjectParameter("c_name", c_name) :
                new ObjectParameter("c_name", typeof(string));
    
            var mobileParameter = mobile.HasValue ?
                new ObjectParameter("mobile", mobile) :
                new ObjectParameter("mobile", typeof(decimal));
    
            var book_pageParameter = book_page.HasValue ?
                new ObjectParameter("book_page", book_page) :
                new ObjectParameter("book_page", typeof(int));
    
            var c_addressParameter = c_address != null ?
                new ObjectParameter("c_address", c_address) :
                new ObjectParameter("c_address", typeof(string));
    
            var statusParameter = status.HasValue ?
                new ObjectParameter("status", status) :
                new ObjectParameter("status", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Update_Customer", c_nameParameter, mobileParameter, book_pageParameter, c_addressParameter, statusParameter);
        }
    
        /// <summary>
        /// The order is amount then c_name, the reverse of most customer wrappers; because one is
        /// int? and the other string, a swapped call fails to compile instead of sending wrong
        /// data.
        /// </summary>
        public virtual int Update_Pending_Amount(Nullable<int> amount, string c_name)
        {
            var amountParameter = amount.HasValue ?
                new ObjectParameter("amount", amount) :
                new ObjectParameter("amount", typeof(int));
    
            var c_nameParameter = c_name != null ?
                new ObjectParameter("c_name", c_name) :
                new ObjectParameter("c_name", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Update_Pending_Amount", amountParameter, c_nameParameter);
        }
    
        /// <summary>
        /// dues is a decimal while pending_amount is an int, so a due of 1250.50 keeps its fraction
        /// but a pending amount must be whole.
        /// </summary>
        public virtual int Update_Recievable_Amount(string c_name, Nullable<decimal> dues, Nullable<int> pending_amount)
        {
            var c_nameParameter = c_name != null ?
                new ObjectParameter("c_name", c_name) :
                new ObjectParameter("c_name", typeof(string));
    
            var duesParameter = dues.HasValue ?
                new ObjectParameter("dues", dues) :
                new ObjectParameter("dues", typeof(decimal));
    
            var pending_amountParameter = pending_amount.HasValue ?
                new ObjectParameter("pending_amount", pending_amount) :
                new ObjectParameter("pending_amount", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Update_Recievable_Amount", c_nameParameter, duesParameter, pending_amountParameter);
        }
    
        /// <summary>
        /// Same seven arguments, types and order as Insert_sale_bill; only the function it runs
        /// differs.
        /// </summary>
        public virtual int Insert_sale_return_bill(string customer_name, Nullable<System.DateTime> date, Nullable<int> invoice_no, Nullable<int> item_qty, Nullable<int> total_amount, Nullable<bool> verification_status, Nullable<int> payable_amount)
        {
            var customer_nameParameter = customer_name != null ?
                new ObjectParameter("customer_name", customer_name) :
                new ObjectParameter("customer_name", typeof(string));
    
            var dateParameter = date.HasValue ?
                new ObjectParameter("date", date) :
                new ObjectParameter("date", typeof(System.DateTime));
    
            var invoice_noParameter = invoice_no.HasValue ?
                new ObjectParameter("invoice_no", invoice_no) :
                new ObjectParameter("invoice_no", typeof(int));
    
            var item_qtyParameter = item_qty.HasValue ?
                new ObjectParameter("item_qty", item_qty) :
                new ObjectParameter("item_qty", typeof(int));
    
            var total_amountParameter = total_amount.HasValue ?
                new ObjectParameter("total_amount", total_amount) :
                new ObjectParameter("total_amount", typeof(int));
    
            var verification_statusParameter = verification_status.HasValue ?
                new ObjectParameter("verification_status", verification_status) :
                new ObjectParameter("verification_status", typeof(bool));
    
            var payable_amountParameter = payable_amount.HasValue ?
                new ObjectParameter("payable_amount", payable_amount) :
                new ObjectParameter("payable_amount", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_sale_return_bill", customer_nameParameter, dateParameter, invoice_noParameter, item_qtyParameter, total_amountParameter, verification_statusParameter, payable_amountParameter);
        }
    
        /// <summary>
        /// Has the eleven arguments of Insert_Sale_detail in the same order, then two more at the
        /// end: name as a string and current_actual_recievable as an int.
        /// </summary>
        public virtual int Insert_Sale_Return_detail(Nullable<int> amount, Nullable<int> artical_no, string artical_name, Nullable<int> invoice_no, string color, Nullable<int> pair_disc, Nullable<int> pair_rate, Nullable<int> qty, Nullable<int> item_qty, Nullable<int> total_amount, Nullable<int> payable_amount, string name, Nullable<int> current_actual_recievable)
        {
            var amountParameter = amount.HasValue ?
                new ObjectParameter("amount", amount) :
                new ObjectParameter("amount", typeof(int));
    
            var artical_noParameter = artical_no.HasValue ?
                new ObjectParameter("artical_no", artical_no) :
                new ObjectParameter("artical_no", typeof(int));
    
            var artical_nameParameter = artical_name != null ?
                new ObjectParameter("artical_name", artical_name) :
                new ObjectParameter("artical_name", typeof(string));
    
            var invoice_noParameter = invoice_no.HasValue ?
                new ObjectParameter("invoice_no", invoice_no) :
                new ObjectParameter("invoice_no", typeof(int));
    
            var colorParameter = color != null ?
                new ObjectParameter("color", color) :
                new ObjectParameter("color", typeof(string));
    
            var pair_discParameter = pair_disc.HasValue ?
                new ObjectParameter("pair_disc", pair_disc) :
                new ObjectParameter("pair_disc", typeof(int));
    
            var pair_rateParameter = pair_rate.HasValue ?
                new ObjectParameter("pair_rate", pair_rate) :
                new ObjectParameter("pair_rate", typeof(int));
    
            var qtyParameter = qty.HasValue ?
                new ObjectParameter("qty", qty) :
                new ObjectParameter("qty", typeof(int));
    
            var item_qtyParameter = item_qty.HasValue ?
                new ObjectParameter("item_qty", item_qty) :
                new ObjectParameter("item_qty", typeof(int));
    
            var total_amountParameter = total_amount.HasValue ?
                new ObjectParameter("total_amount", total_amount) :
                new ObjectParameter("total_amount", typeof(int));
    
            var payable_amountParameter = payable_amount.HasValue ?
                new ObjectParameter("payable_amount", payable_amount) :
                new ObjectParameter("payable_amount", typeof(int));
    
            var nameParameter = name != null ?
                new ObjectParameter("name", name) :
                new ObjectParameter("name", typeof(string));
    
            // current_actual_recievable is taken as the caller supplies it; nothing in the wrapper
            // checks it against the other amounts.
            var current_actual_recievableParameter = current_actual_recievable.HasValue ?
                new ObjectParameter("current_actual_recievable", current_actual_recievable) :
                new ObjectParameter("current_actual_recievable", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_Sale_Return_detail", amountParameter, artical_noParameter, artical_nameParameter, invoice_noParameter, colorParameter, pair_discParameter, pair_rateParameter, qtyParameter, item_qtyParameter, total_amountParameter, payable_amountParameter, nameParameter, current_actual_recievableParameter);
        }
    
        /// <summary>
        /// Besides the row id it takes total_amount, item_qty and invoice, all ints; the wrapper
        /// only forwards them, and a null rowid is sent as NULL typed int rather than being
        /// rejected here.
        /// </summary>
        public virtual int Del_Sale_detail_Row(Nullable<int> rowid, Nullable<int> total_amount, Nullable<int> item_qty, Nullable<int> invoice)
        {
            var rowidParameter = rowid.HasValue ?
                new ObjectParameter("rowid", rowid) :
                new ObjectParameter("rowid", typeof(int));
    
            var total_amountParameter = total_amount.HasValue ?
                new ObjectParameter("total_amount", total_amount) :
                new ObjectParameter("total_amount", typeof(int));
    
            var item_qtyParameter = item_qty.HasValue ?
                new ObjectParameter("item_qty", item_qty) :
                new ObjectParameter("item_qty", typeof(int));
    
            var invoiceParameter = invoice.HasValue ?
                new ObjectParameter("invoice", invoice) :
                new ObjectParameter("invoice", typeof(int));
    
            // Returns the affected-row count; the deleted row's values are not returned.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Del_Sale_detail_Row", rowidParameter, total_amountParameter, item_qtyParameter, invoiceParameter);
        }
    }
}
