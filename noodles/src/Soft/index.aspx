<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="noodles.Soft.index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= DataName() %> <%= Title() %></title>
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
<input type="text" id="datasid" runat="server" />
<h1 id="DataName"><%= DataName() %></h1>
<p id="DataSimple"><%= DataSimple() %></p>
<table>
<tr><td>编号</td><td id="dataid"><%= dataid() %></td></tr>
<tr><td>分类</td><td><a id="DataGoryName" href="./SoftList.aspx?Classid=<%= DataGoryId() %>"><%= DataGoryName() %></a></td></tr>
<tr><td>大小</td><td id="DataBig"><%= DataBig() %></td></tr>
<tr><td>语言</td><td id="DataLang"><%= DataLang() %></td></tr>
<tr><td>授权</td><td id="DataPower"><%= DataPower() %></td></tr>
<tr><td>评分</td><td id="DataGrade"><%= DataGrade() %></td></tr>
<tr><td>更新</td><td id="DataTime"><%= DataTime() %></td></tr>
<tr><td>系统</td><td id="DataSystem"><%= DataSystem() %></td></tr>
<tr><td>赞</td><td id="DataZan"><%= DataZan() %></td></tr>
<tr><td>踩</td><td id="DataCai"><%= DataCai() %></td></tr>
<tr><td>评论</td><td id="CommentCount"><%= CommentCount() %></td></tr>
</table>
<ul id="DataDown"><%= DataDown() %></ul>
<ul id="DataUpdateList"><%= DataUpdateList() %></ul>
<div id="DataContent"><%= DataContent() %></div>
<ul id="DataTop"><%= DataTop() %></ul>
<ul id="DataTone"><%= DataTone() %></ul>
<ul id="DataLunbo"><%= DataLunbo() %></ul>
<ul id="DataLunboTmd"><%= DataLunboTmd() %></ul>
<ul id="DataNewsTime"><%= DataNewsTime() %></ul>
<dl id="DataCateData"><dt><%= DataClassName(1) %></dt><%= DataCateData(1) %></dl>
<ul id="DataClassList"><%= DataClassList() %></ul>
<ul id="DataClassLists"><%= DataClassLists() %></ul>
<ul id="DataClassListz"><%= DataClassListz() %></ul>
<ul id="DataClassListq"><%= DataClassListq() %></ul>
<ul id="DataClassListn"><%= DataClassListn() %></ul>
<ul id="DataClassListp"><%= DataClassListp() %></ul>
<ul id="DataClassListu"><%= DataClassListu() %></ul>
<ul id="DataMood"><%= DataMood() %></ul>
<ul id="DataDownT"><%= DataDownT() %></ul>
<ul id="DataZanList"><%= DataZanList() %></ul>
<ul id="DataCryoName"><%= DataCryoName() %></ul>
<ul id="DataDowns"><%= DataDowns() %></ul>
<ul id="DataRenQi"><%= DataRenQi() %></ul>
<ul id="DataHave"><%= DataHave() %></ul>
<ul id="DataNews"><%= DataNews() %></ul>
<ul id="Other"><%= Other() %></ul>
<ul id="NewsListRan"><%= NewsListRan() %></ul>
<p>QQ: <%= QQ() %> <span id="idp"><%= idp() %></span></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
