<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataCateGorytypeEdit.aspx.cs" Inherits="noodles.admin.Admin_DataCateGorytypeEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>编辑分类</title></head>
<body>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="12" />
<input type="hidden" name="dataxcateid" value="<%: datecatetypeid() %>" />
<p>上级分类：<%= datecatetypename() %></p>
<p>分类名称 <input type="text" name="dataxcateedit" value="<%: datecatetypeeditname() %>" /> <input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_DataCateGoryList.aspx">分类列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
