<%@ Page Language="C#" CodeBehind="Default.aspx.cs" Inherits="Web.Default" %>
<%@ Register Src="~/UserControls/MyLogin.ascx" TagPrefix="uc" TagName="MyLogin" %>
<!DOCTYPE html>
<html>
<body>
    <uc:MyLogin runat="server" />
</body>
</html>
