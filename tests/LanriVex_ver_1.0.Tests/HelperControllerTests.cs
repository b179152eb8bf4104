using System.Web.Mvc;
using LanriVex_ver_1._0.Controllers.Errors;
using Xunit;

// The tests share one database and the current request: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanriVex_ver_1._0.Tests
{
    public class HelperControllerTests
    {
        [Fact]
        public void Dberror_shows_the_message_that_TempData_carries()
        {
            var controller = new HelperController();
            controller.TempData["ece"] = "Cannot delete or update a parent row";

            var result = (ViewResult)controller.dberror();

            Assert.Equal("Cannot delete or update a parent row", result.ViewData["ex"]);
        }
    }
}
