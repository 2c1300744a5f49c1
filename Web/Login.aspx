<%@ Page Language="C#" CodeBehind="Login.aspx.cs" Inherits="Web.LogIn" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label1" runat="server" Text="Username" />
        <asp:TextBox ID="tbUsername" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbUsername" ErrorMessage="Username is required" />
        <asp:Label ID="Label2" runat="server" Text="Password" />
        <asp:TextBox ID="tbPassword" runat="server" TextMode="Password" />
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="Login" />
    </form>
</body>
</html>
