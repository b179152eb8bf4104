/*
 * Renders error, success and database-error views; only the database-error action passes data to
 * its view.
 */
using System.Web;
using System.Web.Mvc;


namespace LanriVex_ver_1._0.Controllers.Errors
{
    public class HelperController : Controller
    {

        public ActionResult error(string Error)
        {
            return View();
        }
        public ActionResult success()
        {
            return View();
        }
        public ActionResult dberror()
        {
            // Reading marks this TempData entry for removal after the request, so the view gets it
            // through ViewBag.ex.
            ViewBag.ex = TempData["ece"];
            return View();
        }
    }
}
