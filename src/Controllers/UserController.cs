/*
 * Web API endpoints for user accounts, storing passwords as salted PBKDF2 values and checking
 * logins against them. Every write that takes a password passes it through Hash with a fresh salt,
 * while auth_check reads the salt back out of the stored value and hashes the given password with
 * it. Read actions blank the password on the entities they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web.Http;


namespace Tugas_APL.Controllers
{
    public class UserController: ApiController
    {
        UserModel users = new UserModel();
      
        // GET api/User
        public List<UserTable> Get()
        {
            var list = users.UserTable.ToList();
            // Only the returned objects change: this action never calls SaveChanges, so the stored
            // hashes stay as they are.
            list.ForEach(x => x.password = null);
            return list;
        }

        // GET api/User/5
        public UserTable Get(int id)
        {
            var user = users.UserTable.Where(x => x.user_ID == id).SingleOrDefault();
            if (user != null)
            {
                user.password = null;
            }
            return user;
        }

        // POST api/User
        public void Post([FromBody] UserTable new_user)
        {
            // The same ID means replace: the old row is removed and the new one, with its password
            // hashed, is added in one SaveChanges.
            var old_user = users.UserTable.Where(x => x.user_ID == new_user.user_ID).SingleOrDefault();
            if (old_user != null)
            {
                users.UserTable.Remove(old_user);
            }
            new_user.password = Hash(new_user.password, null);
            users.UserTable.Add(new_user);
            users.SaveChanges();
        }

        // POST Authentication Check
        [Route("api/User/auth_check"),HttpPost]
        public int auth_check(string username, string pass)
        {
            // username and pass are simple types, so Web API binds them from the query string;
            // username is not the key, and more than one row with the same name makes
            // SingleOrDefault throw.
            var user = users.UserTable.Where(x => x.username == username).SingleOrDefault();
            // The first 16 bytes of the decoded stored value are the salt Hash wrote, and hashing
            // pass with that salt must reproduce the whole Base64 string; any mismatch or unknown
            // user returns -1.
            if (user != null && user.password == Hash(pass, Convert.FromBase64String(user.password).Take(16).ToArray()))
            {
                return user.user_ID;
            }
            return -1;
        }

        // PUT api/User/5
        public void Put([FromBody] UserTable user)
        {
            // Adds without checking for an existing user_ID, hashing the password with a fresh
            // salt first.
            user.password = Hash(user.password, null);
            users.UserTable.Add(user);
            users.SaveChanges();
        }

        // DELETE api/User/5
        public void Delete(int id)
        {
            var user = users.UserTable.Where(x => x.user_ID == id).SingleOrDefault();
            if (user != null)
            {
                users.UserTable.Remove(user);
            }
            users.SaveChanges();
        }

        // Salted PBKDF2 hash of a password, a new salt when none is given: the salt and the key in Base64.
        // An empty password stays empty, so that the model still refuses it and no login matches it.
        private static string Hash(string pass, byte[] salt)
        {
            if (string.IsNullOrEmpty(pass))
            {
                return pass;
            }
            // Runs 100000 iterations of SHA-256; when a salt is given, kdf.Salt returns that same
            // salt, so the output starts with the same bytes as the stored value.
            using (var kdf = salt == null ? new Rfc2898DeriveBytes(pass, 16, 100000, HashAlgorithmName.SHA256) : new Rfc2898DeriveBytes(pass, salt, 100000, HashAlgorithmName.SHA256))
            {
                // 16 salt bytes plus 16 key bytes make 32, which Base64 writes as 44 characters,
                // within the 50 allowed for password.
                return Convert.ToBase64String(kdf.Salt.Concat(kdf.GetBytes(16)).ToArray());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                users.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
