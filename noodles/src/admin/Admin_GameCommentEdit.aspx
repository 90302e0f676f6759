<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameCommentEdit.aspx.cs" Inherits="noodles.admin.Admin_GameCommentEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>回复游戏评论</title></head>
<body>
<p>评论审核开关：<%= gamecoms() %></p>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="Comment" />
<input type="hidden" name="gamecomsid" value="<%: gamecomid() %>" />
<p>评论 <textarea name="con"><%= gamecomtitle() %></textarea></p>
<p>回复 <textarea name="text"><%= gamecomtext() %></textarea></p>
<p>状态 <select name="commenteditstatus"><%= GameCommentStatus() %></select></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_GameCommentList.aspx">游戏评论</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
