<%@ Control Language="C#" CodeBehind="MyLogin.ascx.cs" Inherits="Web.UserControls.MyLogin" %>
<input id="username" />
<input id="password" type="password" />
<button type="button" onclick="myLogin()">Login</button>
<span id="message"></span>
<script>
    function myLogin() {
        var body = new URLSearchParams({ action: "login", username: username.value, password: password.value });
        fetch("ajax/Basic.aspx", { method: "POST", body: body }).then(function (response) { return response.text(); }).then(function (answer) {
            if (answer.indexOf("OK:") == 0) location = "Home.aspx";
            else message.textContent = answer.substring(3);
        });
    }
</script>
