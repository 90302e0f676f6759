<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="noodles.News.index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= NewsName() %> - <%= Title() %></title>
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
<ul id="NewsLunbo"><%= NewsLunbo() %></ul>
<ul id="NewslunboTmd"><%= NewslunboTmd() %></ul>
<ul id="CataTabName"><%= CataTabName(1) %></ul>
<ul id="NewsCateList"><%= NewsCateList(1) %></ul>
<ul id="NewsTongZhi"><%= NewsTongZhi(1) %></ul>
<ul id="NewsCommon"><%= NewsCommon(1) %></ul>
<ul id="CataNameList"><%= CataNameList() %></ul>
<div id="article">
<h2 id="NewsName"><%= NewsName() %></h2>
<p>分类：<a href="News.aspx?Cataid=<%= NewsGoryCataId() %>"><%= NewsGoryName() %></a>
编号：<span id="NewsId"><%= NewsId() %></span> 发布：<span id="NewsTime"><%= NewsTime() %></span>
更新：<span id="NewsTimes"><%= NewsTimes() %></span> 作者：<span id="NewsEditor"><%= NewsEditor() %></span>
来源：<span id="NewsSource"><%= NewsSource() %></span> 浏览：<span id="NewsMoods"><%= NewsMoods() %></span>
评论：<span id="CommentCount"><%= CommentCount() %></span></p>
<p id="NewsTion"><%= NewsTion() %></p>
<div id="NewsContent"><%= NewsContent() %></div>
<div id="NewsPage"><%= NewsPage() %></div>
<div id="NewsNext"><%= NewsNext() %></div>
</div>
<form method="post" action="/ajax/Overall.ashx">
<input type="hidden" name="type" value="PinLun" /><input type="hidden" id="hidQId" runat="server" />
<textarea name="text"></textarea> <input type="submit" value="发表评论" />
</form>
<form method="post" action="/ajax/Overall.ashx">
<input type="hidden" name="type" value="PinlunList" /><input type="hidden" name="hidqid" value="<%= Newsid %>" />
<input type="hidden" name="pid" value="1" /><input type="hidden" name="pagesize" value="10" /><input type="hidden" name="pageindex" value="1" />
<input type="submit" value="查看评论" />
</form>
<ul id="NewsCommons"><%= NewsCommons(1) %></ul>
<h2>热门资讯</h2>
<ul id="NewsMood"><%= NewsMood() %></ul>
<h2>热门资源</h2>
<ul id="DataMood"><%= DataMood() %></ul>
<h2>热门文章</h2>
<ul id="NewsMoodRan"><%= NewsMoodRan() %></ul>
<h2>热门分类</h2>
<ul id="NewsCateRan"><%= NewsCateRan() %></ul>
<p>QQ: <%= QQ() %></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
