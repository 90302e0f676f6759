<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_LanguageAdd.aspx.cs" Inherits="noodles.admin.Admin_LanguageAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加语言</title></head>
<body>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="lang" />
<p>语言名称 <input type="text" name="lang_name" /> <input type="submit" value="添加" /></p>
</form>
<p><a href="Admin_LanguageList.aspx">语言列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
