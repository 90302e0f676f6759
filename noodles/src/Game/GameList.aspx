<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GameList.aspx.cs" Inherits="noodles.Game.GameList" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= ClassName() %> - <%= Title() %></title>
<meta name="keywords" content="<%= Word() %>" />
<meta name="description" content="<%= Descr() %>" />
<link rel="icon" href="<%= WebIco() %>" />
</head>
<body>
<h1 id="ClassName"><%= ClassName() %></h1>
<p>
<a href="/index.aspx">首页</a> <a href="/Soft/index.aspx">软件</a> <a href="/Game/index.aspx">游戏</a> <a href="/APP/index.aspx">应用</a>
<a href="/News/index.aspx">资讯</a> <a href="/Rank/Soft.aspx">排行</a> <a href="/search.aspx">搜索</a>
</p>
<div id="GameMainCateName"><%= GameMainCateName() %></div>
<div id="CateGoryLists"><%= CateGoryLists() %></div>
<div id="CateGoryList"><%= CateGoryList() %></div>
<form method="post" action="/ajax/game.ashx">游戏：本分类
<input type="hidden" name="type" value="GameLists" /><input type="hidden" name="classid" value="<%= classid() %>" />
<input type="hidden" name="pagesize" value="10" /> 第<input type="text" name="pageindex" value="1" size="3" />页
<input type="submit" value="查看" /></form>
<form method="post" action="/ajax/game.ashx">游戏：全部
<input type="hidden" name="type" value="GameList" /><input type="hidden" name="pagesize" value="10" />
第<input type="text" name="pageindex" value="1" size="3" />页 <input type="submit" value="查看" /></form>
<ul id="GameViewList"><%= GameViewList() %></ul>
<ul id="GameDownRank"><%= GameDownRank() %></ul>
<p>QQ: <%= QQ() %></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
