/*
 * Returns this controller's default Index view, with no model passed.
 */
using System.Web;
using System.Web.Mvc;

namespace Tugas_APL.Controllers
{
    public class ViewPageController: Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
