/*
 * Returns this controller's default Index view, with no model or data.
 */
using System.Web.Mvc;

namespace Tugas_APL.Controllers
{
    public class HomePageController: Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
