/*
 * Serves the Web API help pages from the API explorer: Index lists every description, and Api
 * finds one by its friendly id, rendering the Error view when none matches and passing registered
 * media-type samples through ViewBag.
 */
using System.Linq;
using System.Web.Http;
using System.Web.Mvc;

namespace Tugas_APL.Areas.HelpPage.Controllers
{
    /// <summary>
    /// The API help page: every API that the Web API configuration describes.
    /// </summary>
    public class HelpController : Controller
    {
        public ActionResult Index()
        {
            return View(GlobalConfiguration.Configuration.Services.GetApiExplorer().ApiDescriptions);
        }

        public ActionResult Api(string apiId)
        {
            var api = GlobalConfiguration.Configuration.Services.GetApiExplorer().ApiDescriptions.FirstOrDefault(x => x.GetFriendlyId() == apiId);
            if (api == null)
            {
                return View("Error");
            }
            ViewBag.Samples = GlobalConfiguration.Configuration.GetSamples();
            return View(api);
        }
    }
}
