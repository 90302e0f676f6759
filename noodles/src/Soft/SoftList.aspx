<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="../SoftList.aspx.cs" Inherits="noodles.SoftList" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= ClassName() %> <%= Title() %></title>
<meta name="keywords" content="<%= Word() %>" />
<meta name="description" content="<%= Descr() %>" />
<link rel="icon" href="<%= WebIco() %>" />
</head>
<body>
<p>
<a href="/index.aspx">首页</a> <a href="/Soft/index.aspx">软件</a> <a href="/Game/index.aspx">游戏</a> <a href="/APP/index.aspx">应用</a>
<a href="/News/index.aspx">资讯</a> <a href="/Rank/Soft.aspx">排行</a> <a href="/search.aspx">搜索</a>
</p>
<div id="MenuGoryList"><%= MenuGoryList(0) %></div>
<h1 id="ClassName"><%= ClassName() %></h1>
<p>分类编号：<span id="classid"><%= classid() %></span></p>
<div id="CataGoryList"><%= CataGoryList(0) %></div>
<div id="CataGoryLists"><%= CataGoryLists(Classid) %></div>
<ul id="DataGoryList"><%= DataGoryList(Classid) %></ul>
<ul id="DataViewList"><%= DataViewList() %></ul>
<p>QQ: <%= QQ() %></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
