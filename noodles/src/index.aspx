<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="noodles.index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= Title() %></title>
<meta name="keywords" content="<%= Word() %>" />
<meta name="description" content="<%= Descr() %>" />
<link rel="icon" href="<%= WebIco() %>" />
</head>
<body>
<h1><%= Title() %></h1>
<p>
<a href="/index.aspx">首页</a> <a href="/Soft/index.aspx">软件</a> <a href="/Game/index.aspx">游戏</a> <a href="/APP/index.aspx">应用</a>
<a href="/News/index.aspx">资讯</a> <a href="/Rank/Soft.aspx">排行</a> <a href="/search.aspx">搜索</a>
</p>
<div id="Lunbo"><%= Lunbo() %></div>
<div id="LunboTmd"><%= LunboTmd() %></div>
<div id="DataNews"><%= DataNews() %></div>
<div id="UserRank"><%= UserRank() %></div>
<div id="NewsNoce"><%= NewsNoce() %></div>
<div id="NewsNoces"><%= NewsNoces() %></div>
<div id="DataClassList"><%= DataClassList() %></div>
<div id="DataClassLists"><%= DataClassLists() %></div>
<div id="DataClassListz"><%= DataClassListz() %></div>
<div id="DataClassListq"><%= DataClassListq() %></div>
<div id="DataClassListn"><%= DataClassListn() %></div>
<div id="DataClassListp"><%= DataClassListp() %></div>
<div id="DataClassListu"><%= DataClassListu() %></div>
<div id="DataZanList"><%= DataZanList() %></div>
<div id="DataCateData"><%= DataCateData(1) %></div>
<div id="DataClassName"><%= DataClassName(1) %></div>
<div id="DataDownT"><%= DataDownT() %></div>
<p>QQ: <%= QQ() %> <span id="idp"><%= idp() %></span></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
