<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Clause.aspx.cs" Inherits="noodles.admin.Admin_Clause" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站条款</title></head>
<body>
<p><%= clausecv() %></p>
<form method="post" action="../ajax/Admin_Clause.ashx">
<input type="hidden" name="type" value="1" />
<input type="hidden" name="clause_id" value="<%: clauseid() %>" />
<p>名称 <input type="text" name="clause_name" value="<%: clausename() %>" /></p>
<p>内容 <textarea name="text"><%: clausectt() %></textarea></p>
<p><input type="submit" value="保存" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
