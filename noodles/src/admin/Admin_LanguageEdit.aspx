<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_LanguageEdit.aspx.cs" Inherits="noodles.admin.Admin_LanguageEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改语言</title></head>
<body>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="langedit" />
<input type="hidden" name="lang_edit_id" value="<%: langeditid() %>" />
<p>语言名称 <input type="text" name="lang_edit_name" value="<%: langeditname() %>" /> <input type="submit" value="修改" /></p>
</form>
<p><a href="Admin_LanguageList.aspx">语言列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
