using System.Linq;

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

            var user = context.Users.Where(q => q.Username == username && q.Password == password).SingleOrDefault();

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
    }
}
