<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameRotionList.aspx.cs" Inherits="noodles.admin.Admin_GameRotionList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>轮播游戏</title></head>
<body>
<%= GameRotionList() %>
<p><a href="Admin_GameList.aspx">游戏列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
