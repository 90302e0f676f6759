<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_CateGoryEdit.aspx.cs" Inherits="noodles.admin.Admin_CateGoryEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改新闻分类</title></head>
<body>
<form method="post" action="../ajax/Admin_NewAdd.ashx">
<input type="hidden" name="type" value="4" />
<input type="hidden" name="cateeditid" value="<%: cateeditid() %>" />
<p>分类名称 <input type="text" name="cateeditname" value="<%: cateeditname() %>" /></p>
<p>分类备注 <input type="text" name="cateedinotes" value="<%: catedienotes() %>" /></p>
<p><input type="submit" value="修改" /></p>
</form>
<p><a href="Admin_CateGoryList.aspx">新闻分类</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
