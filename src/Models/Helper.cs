using System.Web;
using System.Web.SessionState;

namespace LanriVex_ver_1._0.Models
{
    /// <summary>
    /// Members are kept in the session of the user who makes the request, so that each user's sale
    /// keeps its own values between that user's requests.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Counter starts at 0 and NotExist starts at false in a new session. Nothing here ever resets them.
        /// </summary>
        private static HttpSessionState Session
        {
            get { return HttpContext.Current.Session; }
        }

        public static int? Total_Amount
        {
            get { return (int?)Session["Total_Amount"]; }
            set { Session["Total_Amount"] = value; }
        }

        public static int? Actual_Payable_Total_Amount
        {
            get { return (int?)Session["Actual_Payable_Total_Amount"]; }
            set { Session["Actual_Payable_Total_Amount"] = value; }
        }

        public static int? Total_qty
        {
            get { return (int?)Session["Total_qty"]; }
            set { Session["Total_qty"] = value; }
        }

        public static int Counter
        {
            get { return (int)(Session["Counter"] ?? 0); }
            set { Session["Counter"] = value; }
        }

        public static string Msg
        {
            get { return (string)Session["Msg"]; }
            set { Session["Msg"] = value; }
        }

        public static bool NotExist
        {
            get { return (bool)(Session["NotExist"] ?? false); }
            set { Session["NotExist"] = value; }
        }
    }
}
