<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_CateGoryList.aspx.cs" Inherits="noodles.admin.Admin_CateGoryList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻分类</title></head>
<body>
<form method="post" action="../ajax/Admin_NewAdd.ashx">
<input type="hidden" name="type" value="3" />
<p><input type="submit" value="分类列表" /></p>
</form>
<form method="get" action="Admin_CateGoryEdit.aspx">
<p>分类ID <input type="text" name="Catesid" /> <input type="submit" value="编辑" /></p>
</form>
<form method="post" action="../ajax/Admin_NewAdd.ashx">
<input type="hidden" name="type" value="del" />
<p>分类ID <input type="text" name="id" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_CateGoryAdd.aspx">添加分类</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
