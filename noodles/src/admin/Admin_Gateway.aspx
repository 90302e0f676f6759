<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Gateway.aspx.cs" Inherits="noodles.admin.Admin_Gateway" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>支付宝设置</title></head>
<body>
<p>ID <span id="gateid"><%= Gatesid() %></span></p>
<p>APPID <span id="gateapp"><%= Gatesapp() %></span></p>
<p>私钥 <span id="gatekey"><%= Gateskey() %></span></p>
<p>公钥 <span id="gatepub"><%= Gatespub() %></span></p>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
