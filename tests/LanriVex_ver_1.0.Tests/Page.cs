using System.Web.Mvc;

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

        public static string Message(ActionResult result)
        {
            return (string)((ViewResult)result).ViewData["ex"];
        }
    }
}
