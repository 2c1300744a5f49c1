/*
 * Application class whose start handler is empty, so startup runs no custom initialization.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace Web
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }
    }
}
