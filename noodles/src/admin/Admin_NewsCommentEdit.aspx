<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_NewsCommentEdit.aspx.cs" Inherits="noodles.admin.Admin_NewsCommentEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>回复新闻评论</title></head>
<body>
<p>评论审核开关：<%= Newscoms() %></p>
<form method="post" action="../ajax/Admin_Newlist.ashx">
<input type="hidden" name="type" value="Comment" />
<input type="hidden" name="comsid" value="<%: NewsCommentid() %>" />
<p>评论 <textarea name="con"><%: NewsCommentTitle() %></textarea></p>
<p>回复 <textarea name="text"><%: NewsCommentText() %></textarea></p>
<p>状态 <select name="commenteditstatus"><%= NewsCommentStatus() %></select></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_NewsCommentList.aspx">新闻评论</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
