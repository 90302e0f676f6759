<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameTopList.aspx.cs" Inherits="noodles.admin.Admin_GameTopList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>推荐游戏</title></head>
<body>
<h1><%= WebTitle() %> 推荐游戏</h1>
<p>游戏ID：<%= GameId() %></p>
<%= GameTopList() %>
<p><a href="Admin_GameList.aspx">游戏列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
