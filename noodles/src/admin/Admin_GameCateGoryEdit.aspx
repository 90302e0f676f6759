<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameCateGoryEdit.aspx.cs" Inherits="noodles.admin.Admin_GameCateGoryEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>编辑游戏分类</title></head>
<body>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="CateEdit" />
<input type="hidden" name="gamecateeditid" value="<%: GameCateId() %>" />
<p>分类名称 <input type="text" name="gamecateeditname" value="<%: GameCateName() %>" /> <input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_GameCateGoryList.aspx">游戏分类</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
