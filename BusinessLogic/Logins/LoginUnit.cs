/*
 * Turns a credentials lookup into a login record that exposes its user id, username and password
 * through read-only properties. GetLogin runs a LoginQuery and, when it succeeds, copies the query
 * result's three values into a new LoginUnit.
 */
using DataLayer.Queries;

namespace BusinessLogic.Logins
{
    public class LoginUnit
    {
        protected int userId;
        protected string username;
        protected string password;


        public LoginUnit(int userId, string username, string password)
        {
            this.userId = userId;
            this.username = username;
            this.password = password;
        }

        public int UserId
        {
            get { return userId;  }
        }

        public string Username
        {
            get { return username; }
        }

        public string Password
        {
            get { return password; }
        }
        /// <summary>
        /// Returns null and passes on the query's Error text when RunQuery reports failure. On
        /// success, error is set to null.
        /// </summary>
        public static LoginUnit GetLogin(string username, string password, out string error)
        {
            LoginQuery loginQuery = new LoginQuery(username, password);
            
            if(loginQuery.RunQuery())
            {
                error = null;
                return new LoginUnit(loginQuery.Result.UserId, loginQuery.Result.Username, loginQuery.Result.Password);
            }
            else
            {
                error = loginQuery.Error;
                return null;
            }
        }
    }
}
