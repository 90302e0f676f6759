<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Update.aspx.cs" Inherits="noodles.admin.Admin_Update" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>在线升级</title></head>
<body>
<form id="form1" runat="server">
<p>当前版本：<asp:Label ID="CurrentVersion" runat="server" /></p>
<p>最新版本：<asp:Label ID="NewVersion" runat="server" /></p>
<p><asp:Label ID="lblDisplay" runat="server" /></p>
<asp:Button ID="btnUpdate" runat="server" Text="升级" OnClick="btnUpdate_Click" />
</form>
<p><a href="Admin_index.aspx">返回</a></p>
</body>
</html>
