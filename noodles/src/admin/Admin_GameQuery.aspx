<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameQuery.aspx.cs" Inherits="noodles.admin.Admin_GameQuery" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>搜索游戏</title></head>
<body>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="GameQueryList" />
<p>游戏ID <input type="text" name="GameQueryId" value="<%= GameId() %>" /> 每页 <input type="text" name="pagesize" value="10" /> 页码 <input type="text" name="pageindex" value="1" /> <input type="submit" value="按ID搜索" /></p>
</form>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="GameQueryLists" />
<p>游戏名称 <input type="text" name="GameQueryName" /> 每页 <input type="text" name="pagesize" value="10" /> 页码 <input type="text" name="pageindex" value="1" /> <input type="submit" value="按名称搜索" /></p>
</form>
<p><a href="Admin_GameList.aspx">游戏列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
