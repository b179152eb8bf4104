<%@ Application Codebehind="Global.asax.cs" Inherits="LanriVex_ver_1._0.MvcApplication" Language="C#" %>
