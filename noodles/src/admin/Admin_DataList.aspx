<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataList.aspx.cs" Inherits="noodles.admin.Admin_DataList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>软件列表</title></head>
<body>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="7" />
<p>每页 <input type="text" name="pagesize" value="20" /> 页码 <input type="text" name="pageindex" value="1" /> <input type="submit" value="列表" /></p>
</form>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="del" />
<p>编号 <input type="text" name="datadelid" value="<%= datasid() %>" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_DataAdd.aspx">添加软件</a> <a href="Admin_DataQuery.aspx">查询</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
