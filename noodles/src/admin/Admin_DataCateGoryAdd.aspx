<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataCateGoryAdd.aspx.cs" Inherits="noodles.admin.Admin_DataCateGoryAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加软件分类</title></head>
<body>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="1" />
<p>分类名称 <input type="text" name="DataAddName" /> <input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_DataCateGoryList.aspx">分类列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
