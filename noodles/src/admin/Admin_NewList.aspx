<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_NewList.aspx.cs" Inherits="noodles.admin.Admin_NewList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻列表</title></head>
<body>
<form method="post" action="../ajax/Admin_Newlist.ashx">
<input type="hidden" name="type" value="getlist" />
<p>每页 <input type="text" name="pagesize" value="20" /> 第 <input type="text" name="pageindex" value="1" /> 页 <input type="submit" value="列表" /></p>
</form>
<form method="get" action="Admin_NewEdit.aspx">
<p>新闻ID <input type="text" name="Newid" /> <input type="submit" value="编辑" /></p>
</form>
<form method="post" action="../ajax/Admin_Newlist.ashx">
<input type="hidden" name="type" value="del" />
<p>新闻ID <input type="text" name="id" value="<%= newsid() %>" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_NewAdd.aspx">添加新闻</a> <a href="Admin_NewQuery.aspx">查询新闻</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
