<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_RecordIP.aspx.cs" Inherits="noodles.admin.Admin_RecordIP" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>用户IP记录</title></head>
<body>
<form method="post" action="../ajax/Admin_UserList.ashx">
<input type="hidden" name="type" value="Record" />
<p>用户ID <input type="text" name="id" value="<%= userid() %>" /></p>
<p>每页 <input type="text" name="pagesize" value="20" /> 第 <input type="text" name="pageindex" value="1" /> 页 <input type="submit" value="列表" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
