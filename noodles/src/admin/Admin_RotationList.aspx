<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_RotationList.aspx.cs" Inherits="noodles.admin.Admin_RotationList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>轮播列表</title></head>
<body>
<div id="list"><%= Lunbolist() %></div>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="bodel" />
<p>轮播ID <input type="text" name="id" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_RotationAdd.aspx">添加轮播</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
