<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataQuery.aspx.cs" Inherits="noodles.admin.Admin_DataQuery" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>查询软件</title></head>
<body>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="10" />
<p>编号 <input type="text" name="dataid" value="<%= datasid() %>" /> 每页 <input type="text" name="pagesize" value="20" /> 页码 <input type="text" name="pageindex" value="1" /> <input type="submit" value="按编号查询" /></p>
</form>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="11" />
<p>名称 <input type="text" name="dataname" /> 每页 <input type="text" name="pagesize" value="20" /> 页码 <input type="text" name="pageindex" value="1" /> <input type="submit" value="按名称查询" /></p>
</form>
<p><a href="Admin_DataList.aspx">软件列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
