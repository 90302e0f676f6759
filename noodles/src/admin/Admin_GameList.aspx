<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameList.aspx.cs" Inherits="noodles.admin.Admin_GameList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>游戏列表</title></head>
<body>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="GameList" />
<p>每页 <input type="text" name="pagesize" value="10" /> 页码 <input type="text" name="pageindex" value="1" /> <input type="submit" value="列出" /></p>
</form>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="gamedel" />
<p>游戏ID <input type="text" name="gamedelid" value="<%= GameId() %>" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_GameAdd.aspx">添加游戏</a> <a href="Admin_GameQuery.aspx">搜索游戏</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
