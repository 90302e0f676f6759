<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataCateGorytype.aspx.cs" Inherits="noodles.admin.Admin_DataCateGorytype" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加子分类</title></head>
<body>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="3" />
<input type="hidden" name="Dataxcateid" value="<%= datecatetypeid() %>" />
<p>上级分类：<%= datecatetypename() %></p>
<p>子分类名称 <input type="text" name="Dataxcate" /> <input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_DataCateGoryList.aspx">分类列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
