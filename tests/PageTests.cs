/*
 * Checks rendered HTML from the running site: the MVC pages with their shared layout, the help
 * index, one API's help page with its media-type sample, and the Error page for an unknown API id.
 */
using Xunit;

namespace Tugas_APL.Tests
{
    [Collection("site")]
    public class PageTests
    {
        private readonly SiteFixture site;

        public PageTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// The empty path relies on the default route resolving to Home/Index.
        /// </summary>
        [Theory]
        [InlineData("", "<title>Home Page</title>")]
        [InlineData("Home", "<title>Home Page</title>")]
        [InlineData("HomePage", "<h1>HomePage</h1>")]
        [InlineData("ViewPage", "<h1>ViewPage</h1>")]
        public void Pages_answer_with_the_layout(string path, string text)
        {
            var (status, body) = site.Send("GET", path);
            Assert.Equal(200, status);
            Assert.Contains(text, body);
            Assert.Contains("href=\"/Help\"", body);
        }

        [Fact]
        public void Help_lists_the_apis_and_links_to_each()
        {
            // Help links use the friendly id, with slashes turned into dashes and route-parameter
            // braces dropped.
            Assert.Contains("<a href=\"/Help/Api/GET-api-Trace-person_id\">GET api/Trace/{person_id}</a>", site.Send("GET", "Help").Item2);
        }

        [Fact]
        public void Help_api_page_shows_the_media_type_sample()
        {
            string body = site.Send("GET", "Help/Api/GET-api-User").Item2;
            Assert.Contains("<h1>GET api/User</h1>", body);
            // Expects a sample for application/bson whose text is shown.
            Assert.Contains("application/bson", body);
            Assert.Contains("Binary JSON content.", body);
        }

        [Fact]
        public void Help_api_page_for_an_unknown_id_shows_the_error_page()
        {
            Assert.Contains("<title>Error</title>", site.Send("GET", "Help/Api/GET-api-Nothing").Item2);
        }
    }
}
