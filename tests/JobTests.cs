/*
 * Integration tests drive a site on localhost port 8080, a console program run under mono, and the
 * pma PostgreSQL database. Post fills in both username fields before each form post. PostbackLogin
 * first fetches Login.aspx and copies its hidden fields so that the postback carries the page's
 * state. The tests cover the ajax login, the postback login and the default page, and check that
 * the console's user ends up in the users table.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Redirects are not followed, so a successful login's Location header stays readable in
    /// LoginPageRedirectsHomeOrShowsTheError.
    /// </summary>
    static readonly HttpClient Site = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new System.Uri("http://localhost:8080/") };

    static HttpResponseMessage Post(string page, Dictionary<string, string> form)
    {
        // Changes the caller's dictionary, setting both the ajax field and the postback field to
        // the same test account.
        form["username"] = form["tbUsername"] = "web.user@school.example";
        return Site.PostAsync(page, new FormUrlEncodedContent(form)).Result;
    }

    static string AjaxLogin(string action, string password)
    {
        return Post("ajax/Basic.aspx", new Dictionary<string, string> { ["action"] = action, ["password"] = password }).Content.ReadAsStringAsync().Result;
    }

    static HttpResponseMessage PostbackLogin(string password)
    {
        var form = new Dictionary<string, string> { ["tbPassword"] = password, ["Button1"] = "Login" };
        // Copies every hidden field whose name starts with two underscores from a fresh GET of the
        // page into the form.
        foreach (Match hidden in Regex.Matches(Site.GetStringAsync("Login.aspx").Result, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            form[hidden.Groups[1].Value] = hidden.Groups[2].Value;
        return Post("Login.aspx", form);
    }

    [Fact]
    public void ConsoleLogsTheTestUserIn()
    {
        var console = Process.Start(new ProcessStartInfo("mono", "../../../../TestConsole/bin/Debug/net48/TestConsole.exe")
            { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false });
        // Closing stdin gives the console an immediate end of input.
        console.StandardInput.Close();
        Assert.Equal("1 test.user@school.example", console.StandardOutput.ReadToEnd().Trim());
        var users = Process.Start(new ProcessStartInfo("su", "postgres -c \"psql pma -Atc 'TABLE users'\"") { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd();
        Assert.Contains("1|test.user@school.example|", users);
        Assert.DoesNotContain("<password>", users);
    }

    [Fact]
    public void AjaxLoginAnswersOkOrTheError()
    {
        Assert.Equal("OK:", AjaxLogin("login", "web.password"));
        Assert.Equal("KO:User ne postoji", AjaxLogin("login", "wrong"));
        // An action other than login gets this plain reply, even when the password is right.
        Assert.Equal("Wrong ajax action", AjaxLogin("logout", "web.password"));
    }

    [Fact]
    public void LoginPageRedirectsHomeOrShowsTheError()
    {
        Assert.Equal("/Home.aspx", PostbackLogin("web.password").Headers.Location.ToString());
        Assert.Contains("\"lblMessage\">User ne postoji<", PostbackLogin("wrong").Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void DefaultPageHoldsMyLogin()
    {
        Assert.Contains("fetch(\"ajax/Basic.aspx\"", Site.GetStringAsync("Default.aspx").Result);
    }
}
