<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_NewQuery.aspx.cs" Inherits="noodles.admin.Admin_NewQuery" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>查询新闻</title></head>
<body>
<form method="post" action="../ajax/Admin_NewsQuery.ashx">
<input type="hidden" name="type" value="1" />
<input type="hidden" name="pagesize" value="20" /><input type="hidden" name="pageindex" value="1" />
<p>按ID <input type="text" name="newid" /> <input type="submit" value="查询" /></p>
</form>
<form method="post" action="../ajax/Admin_NewsQuery.ashx">
<input type="hidden" name="type" value="2" />
<input type="hidden" name="pagesize" value="20" /><input type="hidden" name="pageindex" value="1" />
<p>按标题 <input type="text" name="newname" /> <input type="submit" value="查询" /></p>
</form>
<form method="get" action="Admin_NewEdit.aspx">
<p>新闻ID <input type="text" name="Newid" /> <input type="submit" value="编辑" /></p>
</form>
<form method="post" action="../ajax/Admin_NewsQuery.ashx">
<input type="hidden" name="type" value="del" />
<p>新闻ID <input type="text" name="id" value="<%= newsid() %>" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_NewList.aspx">新闻列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
