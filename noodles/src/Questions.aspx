<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Questions.aspx.cs" Inherits="noodles.QuesTion" %>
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
<p>
<a href="/index.aspx">首页</a>
<a href="/Questions.aspx?Clausesid=1">注册协议</a> <a href="/Questions.aspx?Clausesid=2">关于我们</a>
<a href="/Questions.aspx?Clausesid=3">广告合作</a> <a href="/Questions.aspx?Clausesid=4">联系我们</a>
<a href="/Questions.aspx?Clausesid=5">隐私条款</a> <a href="/Questions.aspx?Clausesid=6">免责声明</a>
<a href="/Questions.aspx?Clausesid=7">发布条款</a> <a href="/Questions.aspx?Clausesid=8">公司资质</a>
<a href="/Questions.aspx?Clausesid=9">网站帮助</a> <a href="/Questions.aspx?Clausesid=10">审核规范</a>
<a href="/Questions.aspx?Clausesid=11">技术支持</a>
</p>
<h1 id="clause<%= ClauseId() %>"><%= ClauseName() %></h1>
<div id="ClauseText"><%= ClauseText() %></div>
<h2>申请友情链接</h2>
<form method="post" action="/ajax/link.ashx">
<input type="hidden" name="cmd" value="linkajax" /><input type="hidden" name="ids" value="<%= idp() %>" />
网站名称：<input type="text" name="web_link_name" /> 网址：<input type="text" name="web_link_link" />
权重：<input type="text" name="web_link_weight" value="1" /><br />
说明：<textarea name="pContent"></textarea>
<input type="submit" value="提交申请" />
</form>
<p>QQ: <%= QQ() %></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
