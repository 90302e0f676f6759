<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Ftp.aspx.cs" Inherits="noodles.admin.Admin_Ftp" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>FTP</title></head>
<body>
<form id="form1" runat="server"></form>
<p>FTP</p>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
