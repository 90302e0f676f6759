<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News.aspx.cs" Inherits="noodles.Rank.News" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>资讯排行 - <%= Title() %></title>
<meta name="keywords" content="<%= Word() %>" />
<meta name="description" content="<%= Descr() %>" />
<link rel="icon" href="<%= WebIco() %>" />
</head>
<body>
<h1>资讯排行</h1>
<p>
<a href="/index.aspx">首页</a> <a href="/Rank/Soft.aspx">软件排行</a> <a href="/Rank/Game.aspx">游戏排行</a>
<a href="/Rank/App.aspx">应用排行</a> <a href="/Rank/News.aspx">资讯排行</a> <a href="/search.aspx">搜索</a>
</p>
<form method="post" action="/ajax/Overall.ashx">
<input type="hidden" name="type" value="NewsList" /><input type="hidden" name="pagesize" value="20" />
第<input type="text" name="pageindex" value="1" size="3" />页 <input type="submit" value="查看资讯排行" />
</form>
<p>QQ: <%= QQ() %> <span id="idp"><%= idp() %></span></p>
<p id="links"><%= Link() %></p>
<div id="filefor"><%= Filefor() %></div>
<div id="footer"><%= Footer() %></div>
</body>
</html>
