/*
 * Serves the home view, passing its title through ViewBag.
 */
using System.Web.Mvc;

namespace Tugas_APL.Controllers
{
    public class HomeController: Controller
    {
        public ActionResult Index()
        {
            ViewBag.Title = "Home Page";
            return View();
        }
    }
}
