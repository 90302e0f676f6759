<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameCateGoryList.aspx.cs" Inherits="noodles.admin.Admin_GameCateGoryList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>游戏分类</title></head>
<body>
<%= GameCateList() %>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="CataDel" />
<p>分类ID <input type="text" name="id" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_GameCateGoryAdd.aspx">添加游戏分类</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
