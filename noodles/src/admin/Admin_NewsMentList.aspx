<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_NewsMentList.aspx.cs" Inherits="noodles.admin.Admin_NewsMentList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>置顶新闻</title></head>
<body>
<%= MentList() %>
<p><a href="Admin_NewList.aspx">新闻列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
