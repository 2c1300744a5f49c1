/*
 * Answers ajax requests with plain text written to the response: the "action" request value picks
 * a handler, and "login" checks username and password through LoginUnit.GetLogin, storing the unit
 * in session under "login" just as the login page does.
 */
using BusinessLogic.Logins;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web.ajax
{
    public partial class Basic : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string action = HttpContext.Current.Request["action"];
            string msg;
            switch (action)
            {                
                case "login":
                    msg = Login();
                    break;
                // Any other or missing action, including a null value, lands here.
                default:
                    msg = "Wrong ajax action";
                    break;
            }
            HttpContext.Current.Response.Write(msg);                
        }

        private string Login()
        {
            // The request indexer searches query string, form, cookies and server variables, so
            // GET and POST both work.
            string username = HttpContext.Current.Request["username"];
            string password = HttpContext.Current.Request["password"];
            string message;
            LoginUnit unit = LoginUnit.GetLogin(username, password, out message);
            if (unit != null)
            {
                Session["login"] = unit;
                // Callers split on the prefix: "OK:" on success, or "KO:" followed by GetLogin's
                // message on failure.
                return "OK:";
            }
            return $"KO:{message}";
        }
    }
}
