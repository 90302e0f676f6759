<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Sms.aspx.cs" Inherits="noodles.admin.Admin_Sms" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>短信设置</title></head>
<body>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="Sms" />
<input type="hidden" name="ids" value="1" />
<p>AccessKeyId <input type="text" name="AliId" value="<%: SSID() %>" /></p>
<p>AccessKeySecret <input type="text" name="AliSecret" value="<%: Secret() %>" /></p>
<p>接口地址 <input type="text" name="AliApi" value="<%: Api() %>" /></p>
<p>模板 <input type="text" name="AliMoban" value="<%: MobanCode() %>" /></p>
<p>模板A <input type="text" name="AliMobanA" value="<%: MobanCodeA() %>" /></p>
<p>模板B <input type="text" name="AliMobanB" value="<%: MobanCodeB() %>" /></p>
<p>签名 <input type="text" name="AliDuct" value="<%: Duct() %>" /></p>
<p><input type="submit" value="保存" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
