<%@ Application Language="C#" CodeBehind="Global.asax.cs" Inherits="Web.Global" %>
