<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News.aspx.cs" Inherits="noodles.News.News" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= CateName() %> - <%= Title() %></title>
<meta name="keywords" content="<%= Word() %>" />
<meta name="description" content="<%= Descr() %>" />
<link rel="icon" href="<%= WebIco() %>" />
</head>
<body>
<h1>资讯</h1>
<p>
<a href="/index.aspx">首页</a> <a href="/Soft/index.aspx">软件</a> <a href="/Game/index.aspx">游戏</a> <a href="/APP/index.aspx">应用</a>
<a href="/News/index.aspx">资讯</a> <a href="/Rank/Soft.aspx">排行</a> <a href="/search.aspx">搜索</a>
</p>
<p id="CateNews"><%= CateNews() %></p>
<form method="post" action="/ajax/Overall.ashx">
<input type="hidden" name="type" value="NewsCateList" /><input type="hidden" name="Cataid" value="<%= CataId() %>" />
<input type="hidden" name="pid" value="1" /><input type="hidden" name="pagesize" value="10" />
第<input type="text" name="pageindex" value="1" size="3" />页 <input type="submit" value="查看本类资讯" />
</form>
<h2>热点资讯</h2>
<ul id="NewsMood"><%= NewsMood() %></ul>
<h2>最新资讯</h2>
<ul id="NewsTime"><%= NewsTime() %></ul>
<p>QQ: <%= QQ() %></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
