/*
 * Web API actions that open a fresh UserModel for each call, one listing all usernames and one
 * reading a single user with the password cleared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;


namespace Tugas_APL.Controllers
{
    public class ValuesController : ApiController
    {
        

        // GET api/values
        public List<string[]> Get()
        {
            // The using block disposes the context only after the list is fully built, because
            // enumerating the set needs it open.
            using (UserModel users = new UserModel())
            {
                List<string[]> res = new List<string[]>();
                foreach (var user in users.UserTable)
                {

                    // Each username goes into its own one-element array, so the result is a list
                    // of single-item lists.
                    res.Add(new string[] { user.username });
                }
                return res;
            }
        }

        // GET api/values/5
        public UserTable Get(int id)
        {
            using (UserModel users = new UserModel())
            {
                var user = users.UserTable.Where(x => x.user_ID == id).SingleOrDefault();
                if (user != null)
                {
                    // Cleared only on the returned object; no SaveChanges follows.
                    user.password = null;
                }
                return user;
            }
        }

        // POST api/values
        public void Post([FromBody]string value)
        {
        }

        // PUT api/values/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/values/5
        public void Delete(int id)
        {
        }
    }
}
