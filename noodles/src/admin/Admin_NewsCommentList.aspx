<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_NewsCommentList.aspx.cs" Inherits="noodles.admin.Admin_NewsCommentList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻评论</title></head>
<body>
<form method="post" action="../ajax/Admin_Newlist.ashx">
<input type="hidden" name="type" value="PinLun" />
<p>每页 <input type="text" name="pagesize" value="20" /> 第 <input type="text" name="pageindex" value="1" /> 页 <input type="submit" value="列表" /></p>
</form>
<form method="get" action="Admin_NewsCommentEdit.aspx">
<p>评论ID <input type="text" name="Commentid" /> <input type="submit" value="回复" /></p>
</form>
<form method="post" action="../ajax/Admin_Newlist.ashx">
<input type="hidden" name="type" value="comdel" />
<p>评论ID <input type="text" name="id" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
