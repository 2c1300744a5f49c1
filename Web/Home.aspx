<%@ Page Language="C#" CodeBehind="Home.aspx.cs" Inherits="Web.Home" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server">Home</form>
</body>
</html>
