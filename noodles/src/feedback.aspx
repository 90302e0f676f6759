<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="feedback.aspx.cs" Inherits="noodles.feedback" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>反馈 - <%= Title() %></title>
<meta name="keywords" content="<%= Word() %>" />
<meta name="description" content="<%= Descr() %>" />
<link rel="icon" href="<%= WebIco() %>" />
</head>
<body>
<p><a href="/index.aspx">首页</a> <a href="/search.aspx">搜索</a></p>
<h1>反馈：<a href="<%= DataLink() %>"><%= DataName() %></a></h1>
<form method="post" action="/ajax/Overall.ashx">
<input type="hidden" name="type" value="feed" /><input type="hidden" name="pid" value="<%= Dataqid() %>" />
<input type="hidden" name="ids" value="<%= idp() %>" />
<textarea name="pcontent"></textarea>
<input type="submit" value="提交反馈" />
</form>
<h2>侵权举报</h2>
<form method="post" action="/ajax/Overall.ashx">
<input type="hidden" name="type" value="Tort" /><input type="hidden" name="ids" value="<%= idp() %>" />
名称：<input type="text" name="Tort_Name" /> 链接：<input type="text" name="Tort_Link" /><br />
说明：<textarea name="pContent"></textarea><br />
图片：<input type="text" name="imgSelf" /> <input type="text" name="imgSelfs" /> <input type="text" name="imgSelfss" />
<input type="submit" value="提交举报" />
</form>
<p>QQ: <%= QQ() %></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
