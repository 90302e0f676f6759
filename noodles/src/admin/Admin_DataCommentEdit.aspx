<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataCommentEdit.aspx.cs" Inherits="noodles.admin.Admin_DataCommentEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>回复评论</title></head>
<body>
<p>评论审核开关：<%= datacoms() %></p>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="Comment" />
<input type="hidden" name="comsid" value="<%: datacomid() %>" />
<p>评论 <textarea name="con"><%: datacomtitle() %></textarea></p>
<p>回复 <textarea name="text"><%: datacomtext() %></textarea></p>
<p>状态 <select name="commenteditstatus"><%= DataCommentStatus() %></select></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_DataCommentList.aspx">评论列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
