<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="noodles.admin.Login" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>管理登录</title></head>
<body>
<form method="post" action="../ajax/Admin_login.ashx">
<input type="hidden" name="type" value="1" />
<p>用户名 <input type="text" name="name" /></p>
<p>密码 <input type="password" name="pwd" /></p>
<p><input type="submit" value="登录" /> <a href="Admin_index.aspx">进入后台</a></p>
</form>
</body>
</html>
