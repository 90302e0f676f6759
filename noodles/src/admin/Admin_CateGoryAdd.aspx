<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_CateGoryAdd.aspx.cs" Inherits="noodles.admin.Admin_CateGoryAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加新闻分类</title></head>
<body>
<form method="post" action="../ajax/Admin_NewAdd.ashx">
<input type="hidden" name="type" value="2" />
<p>分类名称 <input type="text" name="NewCateName" /></p>
<p>分类备注 <input type="text" name="NewCateNotes" /></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_CateGoryList.aspx">新闻分类</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
