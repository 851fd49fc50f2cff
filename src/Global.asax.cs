/*
 * Registers areas, Web API routes, global filters and the MVC default route when the application
 * starts.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace Tugas_APL
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            // The defaults make the site root show Home/Index.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
