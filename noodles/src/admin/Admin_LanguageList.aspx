<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_LanguageList.aspx.cs" Inherits="noodles.admin.Admin_LanguageList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>语言列表</title></head>
<body>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="langlist" />
<p><input type="submit" value="语言列表" /></p>
</form>
<form method="get" action="Admin_LanguageEdit.aspx">
<p>语言ID <input type="text" name="Langid" /> <input type="submit" value="编辑" /></p>
</form>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="langdel" />
<p>语言ID <input type="text" name="id" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_LanguageAdd.aspx">添加语言</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
