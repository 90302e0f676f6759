<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataHave.aspx.cs" Inherits="noodles.admin.Admin_DataHave" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>有图列表</title></head>
<body>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="havelists" />
<p>每页 <input type="text" name="pagesize" value="20" /> 页码 <input type="text" name="pageindex" value="1" /> <input type="submit" value="列表" /></p>
</form>
<p><a href="Admin_DataList.aspx">软件列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
