<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_ChangePwd.aspx.cs" Inherits="noodles.admin.Admin_ChangePwd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改密码</title></head>
<body>
<form method="post" action="../ajax/Admin_login.ashx">
<input type="hidden" name="type" value="2" />
<p>新密码 <input type="password" name="password" /> <input type="submit" value="修改" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
