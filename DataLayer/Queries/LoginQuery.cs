/*
 * Checks a username and password against the Users table. QueryBase.RunQuery calls Execute and
 * turns any exception into Error. On a match Result holds the user row; otherwise Result is null
 * and Error is set.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace DataLayer.Queries
{
    public class LoginQuery : QueryBase
    {
        protected string username;
        protected string password;
        

        protected Users result;

        public LoginQuery(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        public Users Result
        {
            get { return result; }
        }

        protected override bool Execute()
        {
            var context = new PMAEntities();

            // Only the username filter runs in SQL. AsEnumerable moves the hash comparison into
            // memory, because Hash cannot be translated to SQL. SingleOrDefault throws if two rows
            // with that name both match, and RunQuery reports that as a failure.
            var user = context.Users.Where(q => q.Username == username).AsEnumerable().SingleOrDefault(q => q.Password == Hash(password, q.Password));

            if (user != null)
            {
                result = user;
                return true;
            }
            else
            {
                result = null;
                error = "User ne postoji";
                return false;
            }
        }

        // A stored password is a salt of 16 base64 characters followed by the password's PBKDF2 hash with that salt
        protected static string Hash(string password, string stored)
        {
            // 16 base64 characters decode to 12 salt bytes, and the 24 hash bytes encode to 32
            // characters, so a matching stored value is 48 characters long.
            string salt = stored.Substring(0, 16);
            return salt + Convert.ToBase64String(new Rfc2898DeriveBytes(password, Convert.FromBase64String(salt), 100000, HashAlgorithmName.SHA256).GetBytes(24));
        }
    }
}
