<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="search.aspx.cs" Inherits="noodles.Search" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>搜索 - <%= Title() %></title>
<meta name="keywords" content="<%= Word() %>" />
<meta name="description" content="<%= Descr() %>" />
<link rel="icon" href="<%= WebIco() %>" />
</head>
<body>
<h1>搜索</h1>
<p>
<a href="/index.aspx">首页</a> <a href="/Soft/index.aspx">软件</a> <a href="/Game/index.aspx">游戏</a> <a href="/APP/index.aspx">应用</a>
<a href="/News/index.aspx">资讯</a> <a href="/Rank/Soft.aspx">排行</a> <a href="/search.aspx">搜索</a>
</p>
<form method="post" action="/ajax/Overall.ashx">软件：
<input type="hidden" name="type" value="Soft" /><input type="text" name="title" />
<input type="hidden" name="pagesize" value="10" /> 第<input type="text" name="pageindex" value="1" size="3" />页
<input type="submit" value="搜索软件" /></form>
<form method="post" action="/ajax/Overall.ashx">游戏：
<input type="hidden" name="type" value="Game" /><input type="text" name="title" />
<input type="hidden" name="pagesize" value="10" /> 第<input type="text" name="pageindex" value="1" size="3" />页
<input type="submit" value="搜索游戏" /></form>
<form method="post" action="/ajax/Overall.ashx">应用：
<input type="hidden" name="type" value="App" /><input type="text" name="title" />
<input type="hidden" name="pagesize" value="10" /> 第<input type="text" name="pageindex" value="1" size="3" />页
<input type="submit" value="搜索应用" /></form>
<form method="post" action="/ajax/Overall.ashx">资讯：
<input type="hidden" name="type" value="News" /><input type="text" name="title" />
<input type="hidden" name="pagesize" value="10" /> 第<input type="text" name="pageindex" value="1" size="3" />页
<input type="submit" value="搜索资讯" /></form>
<h2>软件</h2>
<ul id="SoftViewList"><%= SoftViewList() %></ul>
<h2>游戏</h2>
<ul id="GameViewList"><%= GameViewList() %></ul>
<h2>资讯</h2>
<ul id="NewsViewList"><%= NewsViewList() %></ul>
<p>QQ: <%= QQ() %></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
