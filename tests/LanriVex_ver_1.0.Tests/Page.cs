using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using LanriVex_ver_1._0.Models;

namespace LanriVex_ver_1._0.Tests
{
    /// <summary>
    /// What a page sends and shows: a form as the browser posts it, and the message of a result view.
    /// </summary>
    public static class Page
    {
        /// <summary>
        /// "name=value&amp;..." as posted, values as typed. Not through HttpUtility: under Mono it
        /// switches the process to the web configuration, where the tests' connection string is not.
        /// </summary>
        public static FormCollection Form(string fields)
        {
            var form = new FormCollection();
            foreach (var field in fields.Split('&'))
            {
                var pair = field.Split('=');
                form.Add(pair[0], pair[1]);
            }
            return form;
        }

        /// <summary>
        /// Under Mono a current request (see User) sends configuration reads to the web configuration,
        /// so once, before any request, a first query lets EF read the tests' connection string and
        /// provider, and the site's root is set for the reads that come after.
        /// </summary>
        static Page()
        {
            using (var db = new WelteTraDBEntities3())
            {
                db.customers.Find("");
            }
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>A user of the site: a request with a session of its own (where Helper keeps its values), made the current one.</summary>
        public static HttpContext User()
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("user", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return HttpContext.Current = context;
        }

        public static string Message(ActionResult result)
        {
            return (string)((ViewResult)result).ViewData["ex"];
        }
    }
}
