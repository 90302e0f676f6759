<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataRotionList.aspx.cs" Inherits="noodles.admin.Admin_DataRotionList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>轮播列表</title></head>
<body>
<p>编号：<%= datasid() %></p>
<div id="list"><%= DataRtionList() %></div>
<p><a href="Admin_DataList.aspx">软件列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
