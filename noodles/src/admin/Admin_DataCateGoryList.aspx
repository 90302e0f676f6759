<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataCateGoryList.aspx.cs" Inherits="noodles.admin.Admin_DataCateGoryList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>软件分类</title></head>
<body>
<div id="list"><%= CataGorylist(0) %></div>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="dels" />
<p>分类编号 <input type="text" name="id" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_DataCateGoryAdd.aspx">添加分类</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
