using System.Web;
using System.Web.Mvc;

namespace LanriVex_ver_1._0.Tests
{
    /// <summary>
    /// What a page sends and shows: a form as the browser posts it, and the message of a result view.
    /// </summary>
    public static class Page
    {
        public static FormCollection Form(string fields)
        {
            return new FormCollection(HttpUtility.ParseQueryString(fields));
        }

        public static string Message(ActionResult result)
        {
            return (string)((ViewResult)result).ViewData["ex"];
        }
    }
}
