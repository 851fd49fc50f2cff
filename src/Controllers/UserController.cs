using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;


namespace Tugas_APL.Controllers
{
    public class UserController: ApiController
    {
        UserModel users = new UserModel();
      
        // GET api/User
        public List<UserTable> Get()
        {
            return users.UserTable.ToList();
        }

        // GET api/User/5
        public UserTable Get(int id)
        {
            return users.UserTable.Where(x => x.user_ID == id).SingleOrDefault();
        }

        // POST api/User
        public void Post([FromBody] UserTable new_user)
        {
            var old_user = users.UserTable.Where(x => x.user_ID == new_user.user_ID).SingleOrDefault();
            users.UserTable.Remove(old_user);
            users.UserTable.Add(new_user);
            users.SaveChanges();
        }

        // POST Authentication Check
        [Route("api/User/auth_check"),HttpPost]
        public int auth_check(string username, string pass)
        {
            var user = users.UserTable.Where(x => x.username == username).SingleOrDefault();
            if (user != null && user.password == pass)
            {
                return user.user_ID;
            }
            return -1;
        }

        // PUT api/User/5
        public void Put([FromBody] UserTable user)
        {
            users.UserTable.Add(user);
            users.SaveChanges();
        }

        // DELETE api/User/5
        public void Delete(int id)
        {
            var user = users.UserTable.Where(x => x.user_ID == id).SingleOrDefault();
            users.UserTable.Remove(user);
            users.SaveChanges();
        }


    }
}
