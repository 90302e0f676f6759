<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_CommentEdit.aspx.cs" Inherits="noodles.admin.Admin_CommentEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>评论编辑</title></head>
<body>
<form id="form1" runat="server"></form>
<p>评论编辑</p>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
