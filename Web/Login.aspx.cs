/*
 * Handles a login form: on postback it sends the entered username and password to
 * LoginUnit.GetLogin, stores a returned unit in session under "login" and redirects to Home.aspx,
 * or else shows the message GetLogin returns.
 */
using BusinessLogic.Logins;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web
{
    public partial class LogIn : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every load so a failure message shows only for the attempt that caused
            // it.
            lblMessage.Text = string.Empty;
            if (IsPostBack) DoLogin();
        }

        protected void DoLogin()
        {
            string message;
            LoginUnit unit = LoginUnit.GetLogin(tbUsername.Text, tbPassword.Text, out message);
            if (unit != null)
            {
                Session["login"] = unit;
                HttpContext.Current.Response.Redirect("Home.aspx");
            }
            else
            {
                lblMessage.Text = message;
            }

        }
    }
}
